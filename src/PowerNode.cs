/*
 * Drives a fuel node block's look from its power level. Init copies the node's power into the
 * block's HPType and picks the sprite, light range and wobble speed before the block initialises.
 * Placing a generator on the node stops the wobble and light and dims the sprite, and removing the
 * generator restores them. EnergyFromMagnitude turns a power level into an energy amount.
 */
using UnityEngine;

public class PowerNode : MonoBehaviour
{
    public Block blok;
    public DamageType Power;
    public Wobble Wobbler;
    public Light Light;

    public SpriteRenderer Normal;
    public SpriteRenderer Super;
    public SpriteRenderer Ultra;
    SpriteRenderer inUse;
    const float superLightRange = 3.3f;
    const float ultraLightRange = 3.6f;
    const float superWobbleSpeed = 10f;
    const float ultraWobbleSpeed = 5f;
    const float inusebrightness = 0.45f;

    public void Init(MapFuelNode data)
    {
        Power = data.P;
        blok.HPType = Power;
        SetVisuals();
        blok.Init();
    }
    /// <summary>
    /// Only the two stronger levels change anything. Every other level leaves the normal sprite
    /// active and keeps the existing light and wobble settings.
    /// </summary>
    public void SetVisuals()
    {
        switch(Power)
        {
            case DamageType.TwoSuper:
                Normal.gameObject.SetActive(false);
                Super.gameObject.SetActive(true);
                Light.range = superLightRange;
                Wobbler.Speed = superWobbleSpeed;
                inUse = Super;
                break;
            case DamageType.ThreeMega:
                Normal.gameObject.SetActive(false);
                Ultra.gameObject.SetActive(true);
                Light.range = ultraLightRange;
                Wobbler.Speed = ultraWobbleSpeed;
                inUse = Ultra;
                break;
            default:
                inUse = Normal;
                break;
        }
    }
    public int GetPowerNum()
    {
        return EnergyFromMagnitude(Power);
    }
    /// <summary>
    /// SetVisuals must have run first, because inUse is only set there.
    /// </summary>
    public void PgenPlacedOnMe()
    {
        Wobbler.enabled = Light.enabled = false;
        inUse.color = InUseColor;
    }
    public void PgenRemovedFromMe()
    {
        Wobbler.enabled = Light.enabled = true;
        inUse.color = Color.white;
    }
    Color InUseColor = new Color(inusebrightness, inusebrightness, inusebrightness, 1.0f);

    /// <summary>
    /// TwoSuper yields 3, ThreeMega yields 9, and any other level yields 1.
    /// </summary>
    public static int EnergyFromMagnitude(DamageType dam)
    {
        switch(dam)
        {
            case DamageType.TwoSuper:
                return 3;
            case DamageType.ThreeMega:
                return 9;
        }

        return 1;
    }

}
