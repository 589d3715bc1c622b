/*
 * Tints a swatch's body and highlight sprites from the player colour palette picked by an integer
 * index.
 */
using UnityEngine;

public class ColorSwatch : MonoBehaviour
{
    public SpriteRenderer Body;
    public SpriteRenderer HighLight;

    public void Init(int color)
    {

        ColourPalette newPal = Refs.Ref._playerColours.GetPalette(color);

        Body.color = newPal.BaseColour;
        HighLight.color = newPal.HighLightColour;

    }
}
