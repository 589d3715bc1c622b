/*
 * One row in the key-binding list: Init stores the player slot, control and manager and shows the
 * control name and bound key, and a hit passes slot and control back to the manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeControlButton : MonoBehaviour {

    public Text ControlText;
    public Text CurrentUsedKey;

    ChangeKeyBinds manager;
    int inputnum;
    BoundControls control;

    public void Init(int inputnum, BoundControls control, KeyCode key, ChangeKeyBinds manager)
    {
        this.inputnum = inputnum;
        this.control = control;
        this.manager = manager;


        ControlText.text = InputManager.ControlToString(control);
        CurrentUsedKey.text = key.ToString();
    }



    public void ButtonHit()
    {
        manager.ButtonPressed(inputnum, control);
    }
}
