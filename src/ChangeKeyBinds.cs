using System;
using UnityEngine;

/// <summary>
/// Rebinds a control: after a row is pressed, the next key pressed becomes that control's key,
/// and the controls are saved.
/// </summary>
public class ChangeKeyBinds : MonoBehaviour
{
    public PopulateKeybinds List;
    public GameObject PressAKey;

    int waitingInput;
    BoundControls waitingControl;
    bool waiting;

    public void ButtonPressed(int inputnum, BoundControls control)
    {
        waitingInput = inputnum;
        waitingControl = control;
        waiting = true;
        if (PressAKey != null)
        {
            PressAKey.SetActive(true);
        }
    }

    void Update()
    {
        if (!waiting)
        {
            return;
        }
        foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
        {
            if (key == KeyCode.None || (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6) || !Input.GetKeyDown(key))
            {
                continue;
            }
            waiting = false;
            InputManager.KeyBinds[waitingInput].MyMapping[waitingControl] = key;
            SaveAndLoadControlPrefs.SaveAllControls();
            if (PressAKey != null)
            {
                PressAKey.SetActive(false);
            }
            if (List != null)
            {
                // Shown again, the list is rebuilt with the new key.
                List.gameObject.SetActive(false);
                List.gameObject.SetActive(true);
            }
            return;
        }
    }
}
