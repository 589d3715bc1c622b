/*
 * Each press flips a flag and shows or hides the help object to match.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour
{
    bool showhelp;

    public GameObject Help;

    public void HelpButtonPressed()
    {
        showhelp = !showhelp;
        Help.SetActive(showhelp);
    }
}
