/*
 * Scales from the localScale recorded in Setup by 1 + ratio × Magnitude, so Magnitude 1 doubles
 * the scale at ratio 1.
 */
using UnityEngine;

public class TweenScale : Tween {
	public float Magnitude =1;

	Vector3 OrigScale;

	protected override void Setup (){
		OrigScale = transform.localScale;
	}

	protected override void SetCurrentState (float ratio){
		transform.localScale = OrigScale * (1 + (ratio*Magnitude));
	}
}
