using UnityEngine;

/// <summary>
/// A power generator's look, with the glow its ball maker lights.
/// </summary>
public class PgenArt : BlockArt
{
    public SpriteRenderer GlowPart;

    public void Glow(Color col)
    {
        if (GlowPart != null)
        {
            GlowPart.color = col;
        }
    }
}
