/*
 * Sets the _Color shader property on the assigned mesh's material.
 */
using UnityEngine;

public class DorreriaUnlitColor : MonoBehaviour {
    public MeshRenderer Mesh;

    public void SetColour(Color col) {
        Mesh.material.SetColor("_Color", col);
    }
}
