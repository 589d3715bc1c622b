/*
 * Pushes a health value into the material's _Float0 shader property.
 */
using UnityEngine;

public class SetHealthbar : MonoBehaviour {
    public MeshRenderer Ren;

    public void SetHealth(float health) {
        Ren.material.SetFloat("_Float0", health);
    }
}
