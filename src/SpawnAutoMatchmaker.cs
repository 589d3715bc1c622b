/*
 * A MonoBehaviour whose Start and Update bodies are empty.
 */
using UnityEngine;

public class SpawnAutoMatchmaker : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        
    }
}
