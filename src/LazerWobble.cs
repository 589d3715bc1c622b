/*
 * Wobbles a LineRenderer's width every frame around a given base width until Stop is called or Go
 * restarts it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LazerWobble : MonoBehaviour {

    public float Magnitude = Constants.DefaultWobbleMagnitude;
    public float Speed = Constants.DefaultWobbleSpeed;
	float halfmag;
    public LineRenderer Lren;

	public void Go(float width){
		// A zero magnitude or speed starts nothing and leaves the width as it is.
		if (Magnitude == 0 || Speed == 0)
		{
			return;
		}

		halfmag = Magnitude / 2.0f;

        StopAllCoroutines();
        StartCoroutine(WobbleBeam(width));
    }

    public void Stop(){
        StopAllCoroutines();
    }

    IEnumerator WobbleBeam(float currentwidth){
        while(true){
			// The result of Tools.Wobble is shifted down by half the magnitude before it scales
			// the width.
			float wobble = Tools.Wobble(Magnitude, Speed) - halfmag;

            Lren.widthMultiplier =currentwidth * wobble;

            yield return null;
        }
    }
}
