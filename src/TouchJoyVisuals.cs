/*
 * Places an on-screen joystick marker and colours its home finger with the local player's base
 * colour and its current finger with the highlight colour. Alpha is kept, and both are scaled for
 * screen density. UpdateJoy moves the joystick centre afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchJoyVisuals : MonoBehaviour
{
	public Transform JoyCentre;
	public SpriteRenderer HomeFingerGFX;
	public SpriteRenderer CurrentFingerGFX;
	public void Init(Vector3 pos)
	{
		transform.position = pos.ZofOther(0);
		SetVisuals();
	}

	void SetVisuals() {
		ColourPalette pal = Refs.Ref._playerColours.GetPalette(Refs.Ref.LocalAppearance.Colour);
		HomeFingerGFX.color = pal.BaseColour.colorfromalpha(HomeFingerGFX.color.a);
		CurrentFingerGFX.color = pal.HighLightColour.colorfromalpha(CurrentFingerGFX.color.a);

		HomeFingerGFX.transform.localScale *= DPIManager.TouchDistanceRatio;
		CurrentFingerGFX.transform.localScale *= DPIManager.TouchDistanceRatio;
	}

	public void UpdateJoy(Vector3 pos)
	{
		JoyCentre.transform.position = pos.ZofOther(JoyCentre.transform.position);
	}
}
