/*
 * Plays a one-shot scale pulse. Init passes the multiplier through Lazer.BallScaleDeterminer and
 * enables the component, Update scales along the curve between Min and Max, and the pulse then
 * settles at the original scale times the multiplier and disables itself.
 */
using UnityEngine;

public class FlareUp : MonoBehaviour
{
    public float Min = 0.2f;
	public float Max = 1.0f;
	public float FlareTime = 0.25f;
	public AnimationCurve Curve;

	Vector3 origscale;
	private float Multiplier = 1;
	float elapsedTime;
	bool OrigScaleSet;

	void OnEnable(){
		// Only the first enable records the scale, so the re-enable done by Init never captures an
		// already pulsed size.
		if (OrigScaleSet) {
			return;
		}
		origscale = transform.localScale;
		OrigScaleSet = true;
	}

	public void Init(float multiplier){
		multiplier = Lazer.BallScaleDeterminer (multiplier);
		elapsedTime = 0;
		Multiplier = multiplier;
		enabled = true;
	}

	void Update () {
		elapsedTime += Time.deltaTime;
		float ratio = elapsedTime / FlareTime;
		float curveratio = Curve.Evaluate (ratio);
		float scale = Mathf.LerpUnclamped (Min, Max, curveratio);
		transform.localScale = origscale * Multiplier * scale;
		if (elapsedTime > FlareTime) {
			transform.localScale = origscale * Multiplier;
			enabled = false;
		}
	}


}
