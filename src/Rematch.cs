/*
 * Reacts to rematch state changes. Ready runs the scaler and plays a sound, Gone swaps the ready
 * text for the gone text, and any other state only activates the object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows rematch state; the object is activated whatever the state.
/// </summary>
public class Rematch : MonoBehaviour
{
    public AudioSource Hey;
    public GameObject RematchReadyTxt;
    public GameObject IveGoneTxt;
    public Scaler _Scaler;
    public void RematchChanged(RematchReadyState state)
    {
        gameObject.SetActive(true);

        switch (state)
        {
            case RematchReadyState.Ready:
                RematchReady();
                break;
            case RematchReadyState.Gone:
                IveGone();
                break;
            default:
                break;
        }
    }

    public void RematchReady()
    {
        _Scaler.Go();
        // Ready leaves the text objects as they are, so a gone text shown earlier stays shown.
        Hey.Play();
    }

    public void IveGone()
    {
        RematchReadyTxt.SetActive(false);
        IveGoneTxt.SetActive(true);
    }
}
