using System;
using UnityEngine;

/// <summary>
/// A team's two colours: the base, and the highlight drawn over it.
/// </summary>
[Serializable]
public class ColourPalette
{
    public Color BaseColour = Color.white;
    public Color HighLightColour = Color.white;

    public ColourPalette()
    {
    }

    public ColourPalette(Color baseColour, Color highLightColour)
    {
        BaseColour = baseColour;
        HighLightColour = highLightColour;
    }

    /// <summary>
    /// A copy with both colours' hue turned by shift (a whole turn is 1); alpha stays.
    /// </summary>
    public ColourPalette ReturnShifted(float shift)
    {
        return new ColourPalette(Shift(BaseColour, shift), Shift(HighLightColour, shift));
    }

    static Color Shift(Color c, float shift)
    {
        float h, s, v;
        Color.RGBToHSV(c, out h, out s, out v);
        Color shifted = Color.HSVToRGB(Mathf.Repeat(h + shift, 1f), s, v);
        shifted.a = c.a;
        return shifted;
    }
}
