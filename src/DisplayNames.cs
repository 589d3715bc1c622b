/*
 * In local matches, shows player names for 10 seconds at start and then hides them. Shift+N
 * toggles them at any time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisplayNames : MonoBehaviour {

    bool NamesShown;
    const float ShowNamesTime = 10;

    void Start()
    {
        if (Refs.Ref.GM._Match == null)
        {
            return;
        }

        if (Refs.Ref.GM._Match.MatchType != SpecialMatchType.Local)
        {
            return;
        }

        ShowNames(true);
        StartCoroutine(HideNames());
    }

    IEnumerator HideNames()
    {
        yield return new WaitForSeconds(ShowNamesTime);
        ShowNames(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.N) && Input.GetKey(KeyCode.LeftShift))
        {
            ShowNames(null);
        }
    }

    /// <summary>
    /// True or false sets visibility, and null toggles it.
    /// </summary>
    public void ShowNames(bool? show)
    {
        if (show != null)
        {
            NamesShown = (bool)show;
        }
        else
        {
            NamesShown = !NamesShown;
        }

        foreach (Player play in Refs.Ref.Players.Values)
        {
            // Skipped only when the player is dead and names are being shown, so dead players'
            // names can be hidden but never shown.
            if (!(play.IAmDead && NamesShown == true))
            {
                play.NameDisplay.gameObject.SetActive(NamesShown);
            }
        }
    }
}
