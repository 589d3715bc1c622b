/*
 * Opens the fixed tutorial video address with Application.OpenURL when the button is pressed.
 */
using UnityEngine;

public class LinkToTutorialVid : MonoBehaviour
{
    const string tutelink = "https://youtu.be/Jwfa4BOWBg4";
    public void TutorialButtonPressed()
    {
        Application.OpenURL(tutelink);
    }
}
