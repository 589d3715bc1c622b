/*
 * Holds a set of Material references assigned in the Unity inspector, with no behaviour of its
 * own.
 */
using UnityEngine;

public class MyMaterials : MonoBehaviour
{
    public Material Red, Yellow, Blue, Cyan, Pink, Black, White, Grey, PinkPulsing;
}
