/*
 * Copies a palette's base and highlight colours into the material properties _Color0 and _Color1.
 */
using UnityEngine;

public class PabsTractorBeamColourer : MonoBehaviour {
    public MeshRenderer Ren;

    public void Colourize(ColourPalette pal) {
        Ren.material.SetColor("_Color0", pal.BaseColour);
        Ren.material.SetColor("_Color1", pal.HighLightColour);
    }
}
