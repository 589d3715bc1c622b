/*
 * Flashes the bank sprite in the not-enough-money colour, then fades it back to its earlier colour
 * over a fixed time.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Flashes the bank in the not-enough-money colour.
/// </summary>
public class BankNoMoneyFade : MonoBehaviour
{
    public SpriteRenderer Sprite;

    public void NotEnoughMoney()
    {
        // A second call restarts the flash instead of running two at once.
        StopAllCoroutines();
        StartCoroutine(Flash());
    }

    IEnumerator Flash()
    {
        Color start = Sprite.color;
        for (float t = 0; t < Constants.NotEnoughMoneyFadeTime; t += Time.deltaTime)
        {
            Sprite.color = Color.Lerp(Refs.Ref._playerColours.NotEnoughMoney, start, t / Constants.NotEnoughMoneyFadeTime);
            yield return null;
        }
        Sprite.color = start;
    }
}
