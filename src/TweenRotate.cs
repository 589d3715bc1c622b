/*
 * Rotates the transform from its Setup rotation by Rotation scaled by the ratio, in local axes.
 * For example, Rotation (0,90,0) at ratio 0.5 turns it 45 degrees.
 */
using UnityEngine;

public class TweenRotate : Tween {
	public Vector3 BeginRotation;
	public Vector3 Rotation;

	Quaternion OriginalRotation;

	protected override void Setup (){
		// BeginRotation is added on top of the current rotation each time Setup runs.
		transform.rotation *= Quaternion.Euler(BeginRotation);
		OriginalRotation = transform.rotation;
	}
		
	protected override void SetCurrentState (float ratio){
		transform.rotation = OriginalRotation *  Quaternion.Euler(Rotation * ratio);
	}
}
