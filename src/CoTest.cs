/*
 * Logs a message every half second from a coroutine and stops all coroutines after two seconds,
 * which gives about four log lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(Test());
        Invoke("Stop", 2);

    }
	
    void Stop()
    {
        StopAllCoroutines();
    }

    IEnumerator Test()
    {
        while (true)
        {
            Debug.Log("BLOOORP");
            yield return new WaitForSeconds(.5f);
        }
    }

}
