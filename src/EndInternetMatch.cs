/*
 * Once this component starts, it waits 2.5 seconds and then ends the internet match through
 * MyGSManager, doing nothing if no manager instance exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EndInternetMatch : MonoBehaviour
{
    const float waittime = 2.5f;

    void Start()
    {
        StartCoroutine(DoEndInternetMatch());
    }

    private IEnumerator DoEndInternetMatch()
    {
        yield return new WaitForSeconds(waittime);

        if (MyGSManager.Instance == null)
            yield break;

        MyGSManager.Instance.EndInternetMatch();
    }

}
