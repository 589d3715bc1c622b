/*
 * Checkbox form of a control setting. It replaces the slider setup with a toggle that reads and
 * writes a boolean control preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweakControlBool : TweakControls
{
    public Toggle TheToggle;

    /// <summary>
    /// Does not call the base Init, so no slider, number or integer-option state is set up; only
    /// the toggle state and texts are.
    /// </summary>
    public override void Init(ControlPrefs pref)
    {
        WhatToTweak = pref;
        TheToggle.isOn = Constants.GetControlBool(WhatToTweak);
        SetTxts();
    }
    /// <summary>
    /// Only flips the UI state; the preference is written in ToggleChanged.
    /// </summary>
    public void Toggle()
    {
        TheToggle.isOn = !TheToggle.isOn;
    }
    public void ToggleChanged()
    {
        Constants.SetControlBool(WhatToTweak, TheToggle.isOn);
    }
}
