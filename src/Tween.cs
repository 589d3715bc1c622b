/*
 * Base class that turns elapsed time into a ratio from 0 to 1 over TweenTime, shapes it with
 * Curve, and passes it to SetCurrentState. Subclasses record their starting state in Setup and
 * apply each ratio in SetCurrentState. The tween starts from Start or OnEnable, depending on which
 * flag is set alone, or when Begin is called. Done runs the callback and then the optional
 * destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Tween : MonoBehaviour {

	public AnimationCurve Curve = AnimationCurve.Linear(0,0,1,1);
	public bool GoOnStart;
	public bool GoOnEnable;
	public bool DontSetupAgain;
	public float DelayTime;
	public float TweenTime =0.3f;
	public bool repeat;
	public bool pingpong;
	public bool Reverse;

	public bool DestroyWhenComplete = false;

	EmptyDelegate callback;

	bool HasSetup;

	// Use this for initialization
	void Start () {
		// If both GoOnStart and GoOnEnable are set, neither Start nor OnEnable starts the tween.
		if(GoOnStart && !GoOnEnable)
			Begin();
	}
	void OnEnable () {
		if(GoOnStart==false && GoOnEnable)
			Begin();
	}

	/// <summary>
	/// A new Begin replaces the callback and stops the running tween, so the earlier callback never
	/// fires.
	/// </summary>
	public void Begin(EmptyDelegate del = null){
		callback = del;
		StopAllCoroutines();
		StartCoroutine(AnimateTransLate());
	}

	protected virtual void Setup(){
	}

	protected virtual void SetCurrentState(float ratio){
	}

	protected virtual void Done(){
		if(callback != null)
			callback();
		if(DestroyWhenComplete)
			Destroy(gameObject);
	}

	IEnumerator AnimateTransLate(){
		if(DelayTime>0)
			yield return new WaitForSeconds(DelayTime);

		// Setup runs after the delay, so it records the state at that moment. DontSetupAgain keeps
		// the first recorded state across later Begin calls.
		if(!DontSetupAgain || !HasSetup)
			Setup();
		HasSetup = true;

		float elapsedTime = 0f;
		while(true){

			if(elapsedTime>TweenTime && !repeat)
				break;
			float timeratio = (float)(elapsedTime/TweenTime);

			if(repeat && !pingpong)
				timeratio = Mathf.Repeat(timeratio,1);
			if(repeat && pingpong)
				timeratio = Mathf.PingPong(timeratio,1);

			float curveratio = Curve.Evaluate(timeratio);
			// Reverse plays the curve backwards, from 1 to 0.
			SetCurrentState(Reverse? 1f-curveratio : curveratio);

			elapsedTime += Time.deltaTime;
			yield return null;
		}

		// The final snap and Done are reached only when repeat is off.
		SetCurrentState(Reverse? 0 : 1);
		Done();
	}
}
