/*
 * Hides the outline object on each control-scheme button it holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Schemes : MonoBehaviour
{
    public SwitchControlScheme[] SchemeButtons;

    public void UnHighLightAll()
    {
        foreach (var schemeButton in SchemeButtons)
        {
            schemeButton.Outline.SetActive(false);
        }
    }
}
