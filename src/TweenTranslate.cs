/*
 * Moves the world position between the start and destination, using the same rules as Translater,
 * but driven by the Tween base class.
 */
using UnityEngine;

public class TweenTranslate : Tween {

	public Vector3 TranslateVec;
	public Transform Destination;
	public bool IgnoreX = false;
	public bool IgnoreY = false;
	public bool IgnoreZ = false;

	Vector3 OrigPos;
		Vector3 DestPos;

		/// <summary>
		/// Never cleared, so the first start position is kept even when Setup runs again. Only the
		/// destination is worked out again each time.
		/// </summary>
		bool origPosSet;

	protected override void Setup (){
		SetOrigPos();
		SetDestPos();
		SetIgnores();
	}

	protected override void SetCurrentState (float ratio){
		transform.position = Vector3.LerpUnclamped(OrigPos,DestPos,ratio);
	}

	void SetOrigPos(){
		if(origPosSet)
			return;
		OrigPos = transform.position;
		origPosSet = true;
	}

	void SetDestPos(){
		if(Destination != null){
			DestPos = Destination.position;
			return;
		}
		DestPos = OrigPos + TranslateVec;
	}

	/// <summary>
	/// Ignored axes keep the start value, so the object does not move along them.
	/// </summary>
	void SetIgnores(){
		if(IgnoreX)
			DestPos.x = OrigPos.x;
		if(IgnoreY)
			DestPos.y = OrigPos.y;
		if(IgnoreZ)
			DestPos.z = OrigPos.z;
	}
}
