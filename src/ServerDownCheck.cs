/*
 * For online or practice matches that are not against AI and not recordings, checks every
 * CheckServerInterval seconds and shows the offline warning once the session is no longer
 * authenticated.
 */
using GameSparks.Core;
using System.Collections;
using UnityEngine;

public class ServerDownCheck : MonoBehaviour
{
    public GameObject OfflineWarningText;
    void Start()
    {
        if(Refs.Ref.GM._Match == null)
        {
            return;
        }

        if(Refs.Ref.GM._Match.VSAI)
        {
            return;
        }

        if(Refs.Ref.GM._Match.Recording != null)
        {
            return;
        }

        if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Online| Refs.Ref.GM._Match.MatchType == SpecialMatchType.Practice)
        {
            StartCoroutine(CheckServer());
        }
    }

    IEnumerator CheckServer ()
    {
        while(true)
        {
            yield return new WaitForSeconds(Constants.CheckServerInterval);

            if (!GS.Authenticated)
            {
                // The warning is only switched on here, and the loop keeps running for the
                // object's lifetime.
                OfflineWarningText.SetActive(true);
            }
        }
        
    }
}
