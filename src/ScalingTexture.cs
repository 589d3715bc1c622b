/*
 * Holds a mesh renderer reference, and its Start does nothing.
 */
using UnityEngine;

public class ScalingTexture : MonoBehaviour {
    public MeshRenderer MeshRen;

    public void Start() {
    }
}
