using UnityEngine;

/// <summary>
/// Colours a character's art: the base and highlight parts take the palette, and damage darkens it.
/// </summary>
public class SpineColourer : MonoBehaviour
{
    public SpriteRenderer[] BaseParts = new SpriteRenderer[0];
    public SpriteRenderer[] HighLightParts = new SpriteRenderer[0];
    public ColourPalette Palette = new ColourPalette();
    public float HealthLeft = 1f;

    public void Colourize(ColourPalette pal)
    {
        Palette = pal;
        Paint();
    }

    /// <summary>
    /// 1 is unhurt, 0 is dead.
    /// </summary>
    public void Damage(float hpratio)
    {
        HealthLeft = hpratio;
        Paint();
    }

    void Paint()
    {
        foreach (SpriteRenderer r in BaseParts)
        {
            r.color = Color.Lerp(Color.black, Palette.BaseColour, HealthLeft);
        }
        foreach (SpriteRenderer r in HighLightParts)
        {
            r.color = Color.Lerp(Color.black, Palette.HighLightColour, HealthLeft);
        }
    }
}
