using UnityEngine;

/// <summary>
/// The look of a block: it passes the colour, facing, damage, role and size it is given on to its
/// renderers.
/// </summary>
public class BlockArt : MonoBehaviour
{
    public SpriteRenderer[] BaseParts = new SpriteRenderer[0];
    public SpriteRenderer[] HighLightParts = new SpriteRenderer[0];
    public Transform Rotator;
    public ColourPalette Palette = new ColourPalette();
    public bool IsShop;
    public float Damage = 1f;
    public BigLaserRole Role;
    public DamageType Size;

    public virtual void SetFacing(Direction dir)
    {
        if (Rotator != null)
        {
            Rotator.localRotation = DirectionTools.RotationFromDirection(dir);
        }
    }

    public void SetColour(ColourPalette pal)
    {
        Palette = pal;
        foreach (SpriteRenderer r in BaseParts)
        {
            r.color = pal.BaseColour;
        }
        foreach (SpriteRenderer r in HighLightParts)
        {
            r.color = pal.HighLightColour;
        }
    }

    public void SetShop(bool isShop)
    {
        IsShop = isShop;
    }

    /// <summary>
    /// A hit flashes the parts in the damage colour; SetDamage then shows what is left.
    /// </summary>
    public void Hurt(float hitPointsLeft, float damage, int team, float flashScale = 1f)
    {
        foreach (SpriteRenderer r in HighLightParts)
        {
            r.color = Color.Lerp(Refs.Ref._playerColours.Damage, Palette.HighLightColour, Damage);
        }
    }

    /// <summary>
    /// Darkens the base parts as health goes: 1 is whole, 0 is gone.
    /// </summary>
    public void SetDamage(float fractionLeft)
    {
        Damage = fractionLeft;
        foreach (SpriteRenderer r in BaseParts)
        {
            r.color = Color.Lerp(Color.black, Palette.BaseColour, fractionLeft);
        }
    }

    public void SetRole(BigLaserRole role)
    {
        Role = role;
    }

    public void SetSize(BigLaserRole role, DamageType size)
    {
        Role = role;
        Size = size;
    }
}
