/*
 * Switches between three settings tabs, each paired by index with a tab button image, and saves
 * all control settings when the object is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class AllControls : MonoBehaviour {

    public GameObject[] Tabs;
    public Image[] TabButtons;

    void GotoTab(int index)
    {
        // Resetting first leaves only the chosen tab shown and green; the index must be valid in
        // both Tabs and TabButtons.
        DisableAll();
        EnableOne(index);
    }

    void DisableAll()
    {
        foreach (var item in Tabs)
        {
            if(item != null)
            {
                item.SetActive(false);
            }
        }

        foreach (var item in TabButtons)
        {
            if(item != null)
            {
                item.color = Color.white;
            }
        }
    }

    void EnableOne(int index)
    {
        Tabs[index].SetActive(true);
        TabButtons[index].color = Color.green;
    }

    public void KeyBindsButtonPressed()
    {
        GotoTab(0);
    }

    public void ControlSchemeButtonPressed()
    {
        GotoTab(1);
    }

    public void TweaksButtonPressed()
    {
        GotoTab(2);
    }

    public void AssignButtonPressed()
    {
    }

    void OnDisable()
    {
        SaveAndLoadControlPrefs.SaveAllControls();
    }
}
