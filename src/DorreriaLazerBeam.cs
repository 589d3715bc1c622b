/*
 * Colours a two-part laser beam from a team palette: the main beam's shader gets both highlight
 * and base colours, the glow only the base.
 */
using UnityEngine;

public class DorreriaLazerBeam : MonoBehaviour {

    public MeshRenderer MainBeam;
    public MeshRenderer Glow;

    public void SetColour(ColourPalette pal){
        MainBeam.material.SetColor("_Color1", pal.HighLightColour);
        MainBeam.material.SetColor("_Color0", pal.BaseColour);
        Glow.material.SetColor("_Color0", pal.BaseColour);
    }


}
