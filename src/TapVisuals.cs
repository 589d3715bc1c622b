/*
 * Sizes a tap marker for screen density and tints it with the palette's base colour, keeping its
 * alpha. It then fades it out and destroys its object when the fade finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TapVisuals : MonoBehaviour
{
	public SpriteRenderer Visuals;
	public FadeThingInOut Fader;
	public void Init(ColourPalette pal) {
        Visuals.transform.localScale *= DPIManager.TouchDistanceRatio;
		Visuals.color = pal.BaseColour.colorfromalpha(Visuals.color.a);
		Fader.Init();
		Fader.Fade(false, DestroyMe);
	}
    private void DestroyMe() { Destroy(gameObject); }
}
