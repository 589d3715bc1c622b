/*
 * Lets a UI button be triggered by a collider mouse-up instead of by its own click handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialButtonsForiOS : MonoBehaviour
{
    public Button but;
    void Awake()
    {
        // Turns off the Button's own input, so a click only reaches onClick through
        // OnMouseUpAsButton.
        but.interactable = false;
    }
    /// <summary>
    /// Unity calls this when the mouse is released over the same collider it was pressed on, then
    /// the button's listeners run.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        but.onClick.Invoke();

    }
}
