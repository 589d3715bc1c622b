/*
 * Grows the object's local scale from its starting size to TargetScale times that size over
 * ScaleTime seconds, optionally after Delay.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class ScaleUp : MonoBehaviour {
    public bool ScaleOnStart;
    public float Delay;
    public float TargetScale;
    public float ScaleTime;

    // Use this for initialization
    void Start() {
        if (ScaleOnStart) {
            if (Delay <= 0)
                ScaleNow();
            else
                Invoke("ScaleNow", Delay);
        }
    }

    void ScaleNow() {
        StartCoroutine(Scale());
    }

    IEnumerator Scale() {
        float elapsed = 0;
        Vector3 origScale = transform.localScale;
        while (elapsed < ScaleTime) {
            elapsed += Time.deltaTime;
            // Lerp clamps its factor, so the last frame lands exactly on origScale times
            // TargetScale even when elapsed overshoots.
            transform.localScale = origScale * Mathf.Lerp(1, TargetScale, elapsed / ScaleTime);
            yield return null;
        }
    }
}
