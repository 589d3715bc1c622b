/*
 * Moves the GameObject's world position from a remembered start toward a target over TranslateTime
 * seconds, after an optional delay. Curve shapes the progress, which can repeat or ping-pong. Go
 * records the start position once, picks the destination, clamps any ignored axes, and then
 * restarts the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Translater : MonoBehaviour {

	public Vector3 TranslateVec;
	public Transform Destination;
	public AnimationCurve Curve = AnimationCurve.Linear(0,0,1,1);
	public bool GoOnStart;
	public float DelayTime;
	public float TranslateTime =0.3f;
	public bool repeat;
	public bool pingpong;
	public bool IgnoreX = false;
	public bool IgnoreY = false;
	public bool IgnoreZ = false;

	public bool DestroyWhenComplete = false;

	Vector3 OrigPos;
	Vector3 DestPos;

	/// <summary>
	/// The start is recorded only once, so replays begin from the same origin even after the object
	/// has moved. Go(true) records it again.
	/// </summary>
	bool origPosSet;




	// Use this for initialization
	void OnEnable () {
		if(GoOnStart)
			Go(false);
	}

	public void Go(bool resetorigpos =false){
		if(resetorigpos)
			origPosSet = false;
		// Stops any running animation so that two coroutines never fight over the position.
		StopAllCoroutines();
		SetOrigPos();
		SetDestPos();
		SetIgnores();
		StartCoroutine(AnimateTransLate());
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
		// TranslateVec is an offset from the start and is used only when there is no Destination.
		DestPos = OrigPos + TranslateVec;
	}

	void SetIgnores(){
		if(IgnoreX)
			DestPos.x = OrigPos.x;
		if(IgnoreY)
			DestPos.y = OrigPos.y;
		if(IgnoreZ)
			DestPos.z = OrigPos.z;
	}

	IEnumerator AnimateTransLate(){
		if(DelayTime>0)
			yield return new WaitForSeconds(DelayTime);

		float elapsedTime = 0f;
		while(true){

			// When repeat is set, this loop never exits.
			if(elapsedTime>TranslateTime && !repeat)
				break;
			// For example, with TranslateTime 0.3 and 0.45 seconds elapsed, the ratio is 1.5.
			// Repeat turns that into 0.5, and PingPong also gives 0.5, on its way back.
			float timeratio = (float)(elapsedTime/TranslateTime);

			if(repeat && !pingpong)
				timeratio = Mathf.Repeat(timeratio,1);
			if(repeat && pingpong)
				timeratio = Mathf.PingPong(timeratio,1);

			float curveratio = Curve.Evaluate(timeratio);
			SetPosition(curveratio);

			elapsedTime += Time.deltaTime;
			yield return null;
		}

		if(DestroyWhenComplete)
			Destroy(gameObject);

		SetPosition(1f);
	}

	void SetPosition(float ratio){
		// LerpUnclamped lets curve values outside 0 to 1 overshoot past either end point.
		transform.position = Vector3.LerpUnclamped(OrigPos,DestPos,ratio);
	}
}
