/*
 * Drives one row of the control settings menu: a slider, title, description and numeric readout
 * for a single ControlPrefs entry. Init first decides whether the pref is an integer type, because
 * that chooses the slider mode. For float prefs the slider's value is a 0 to 1 fraction between
 * the pref's Min and Max. For integer prefs the slider becomes a whole-number index into a fixed
 * options array. Moving the slider writes the value straight into Constants.ControlPrefFloats and
 * refreshes the readout.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Pairs the string keys that GetTexts picks for a pref's title and description.
/// </summary>
public class TweakControlsText
{
    public RandomStrings Title;
    public RandomStrings Description;
    /// <summary>
    /// Leaves both keys at the enum's default value; GetTexts returns this for prefs it does not
    /// list.
    /// </summary>
    public TweakControlsText()
    {

    }
    public TweakControlsText(RandomStrings title, RandomStrings description)
    {
        Title = title;
        Description = description;
    }
}
public class TweakControls : MonoBehaviour
{
    public Slider Tweaker;
    public Text Number;
    public Text Title;
    public Text Description;
    protected ControlPrefs WhatToTweak;
    /// <summary>
    /// Set in Init before the other setup calls, since SetFloats, SetSnaps and SliderMoved all
    /// branch on it.
    /// </summary>
    bool isInt;
    /// <summary>
    /// Only filled for integer prefs; SliderMovedInte reads it by slider index.
    /// </summary>
    int[] options;
    public virtual void Init(ControlPrefs whatToTweak)
    {
        WhatToTweak = whatToTweak;
        isInt = Constants.GetControlPrefType(WhatToTweak) == ControlPrefsType.CPint;
        // The readout is shown from the stored value before the slider is positioned; exactly one
        // of SetFloats and SetSnaps acts.
        SetDisplay();
        SetFloats();
        SetTxts();
        SetSnaps();

    }
    void SetSnaps()
    {
        if (!isInt) { return; }
        options = Constants.ControlPrefsIntOptions[WhatToTweak].Options;
        // maxValue is set before value so the index is not clamped to an older range.
        Tweaker.maxValue = options.Length - 1;
        Tweaker.wholeNumbers = true;
        // The stored value is rounded before matching. With options {1, 2, 4} and a stored 2, the
        // slider range is 0 to 2 and its value becomes 1.
        int curr = Mathf.RoundToInt(Constants.GetControlFloat(WhatToTweak));
        for (int i = 0; i < options.Length; i++)
        {
            // A value matching no option leaves the slider where it was; if several options match,
            // the last match wins.
            if (curr == options[i])
            {
                Tweaker.value = i;
            }
        }
    }
    void SetFloats()
    {
        if (isInt) { return; }
        // Example: Min 0.1, Max 0.5 and Current 0.2 place the slider at 0.25.
        Tweaker.value = Mathf.InverseLerp(
            Constants.ControlPrefFloats[WhatToTweak].Min,
            Constants.ControlPrefFloats[WhatToTweak].Max,
            Constants.ControlPrefFloats[WhatToTweak].Current);
    }
    protected void SetTxts()
    {
        TweakControlsText texts = GetTexts(WhatToTweak);
        // Either text may be unassigned in the prefab; a missing one is skipped rather than
        // filled.
        if (Title != null)
        {
            Title.text = Constants.GetRandomString(texts.Title);
        }
        if (Description != null)
        {

            Description.text = Constants.GetRandomString(texts.Description);
        }
    }
    public void SliderMoved()
    {
        if (isInt) { SliderMovedInte(); return; }

        // Inverse of SetFloats: with Min 0.1 and Max 0.5, a slider value of 0.25 stores 0.2.
        Constants.ControlPrefFloats[WhatToTweak].Current = Mathf.Lerp(
            Constants.ControlPrefFloats[WhatToTweak].Min,
            Constants.ControlPrefFloats[WhatToTweak].Max,
            Tweaker.value);
        SetDisplay();
    }
    public void SliderMovedInte()
    {
        // The slider value is an index, so the stored value is the option itself. Index 2 of {1,
        // 2, 4} stores 4.
        Constants.ControlPrefFloats[WhatToTweak].Current = options[(int)Tweaker.value];
        SetDisplay();
    }
    void SetDisplay()
    {
        // Always three decimals, so 0.2 shows as 0.200 and an option of 4 as 4.000.
        Number.text = Constants.ControlPrefFloats[WhatToTweak].Current.ToString("F3");
    }
    /// <summary>
    /// Gamepad and touch variants of the same setting share one title and description.
    /// </summary>
    public static TweakControlsText GetTexts(ControlPrefs pref)
    {
        switch (pref)
        {
            case ControlPrefs.MoveTime:
                return new TweakControlsText(RandomStrings.MoveTime, RandomStrings.MoveTimeDescription);
            case ControlPrefs.GamePadTurnThreshold:
                return new TweakControlsText(RandomStrings.TurnThreshold, RandomStrings.TurnThresholdDescription);
            case ControlPrefs.TouchTurnThreshold:
                return new TweakControlsText(RandomStrings.TurnThreshold, RandomStrings.TurnThresholdDescription);
            case ControlPrefs.GamePadMoveThreshold:
                return new TweakControlsText(RandomStrings.MoveThreshold, RandomStrings.MoveThresholdDescription);
            case ControlPrefs.TouchMoveThreshold:
                return new TweakControlsText(RandomStrings.MoveThreshold, RandomStrings.MoveThresholdDescription);
            case ControlPrefs.FreeTurnThreshGamepad:
                return new TweakControlsText(RandomStrings.FreeMoveTouchTurn, RandomStrings.FreeMoveTouchTurnDescription);
            case ControlPrefs.FreeTurnThreshTouch:
                return new TweakControlsText(RandomStrings.FreeMoveTouchTurn, RandomStrings.FreeMoveTouchTurnDescription);
            case ControlPrefs.FreeMinMoveGamePad:
                return new TweakControlsText(RandomStrings.FreeMoveTouchMinMov, RandomStrings.FreeMoveTouchMinMovDescription);
            case ControlPrefs.FreeMinMoveTouch:
                return new TweakControlsText(RandomStrings.FreeMoveTouchMinMov, RandomStrings.FreeMoveTouchMinMovDescription);
            case ControlPrefs.FreeMaxMoveGamePad:
                return new TweakControlsText(RandomStrings.FreeMoveTouchMaxMov, RandomStrings.FreeMoveTouchMaxMovDescription);
            case ControlPrefs.FreeMaxMoveTouch:
                return new TweakControlsText(RandomStrings.FreeMoveTouchMaxMov, RandomStrings.FreeMoveTouchMaxMovDescription);
            case ControlPrefs.InvisibleOriginDragSpeed:
                return new TweakControlsText(RandomStrings.InvisibleDragOriginSpeed, RandomStrings.InvisibleDragOriginSpeedDesc);
            case ControlPrefs.GamePadTriggerThreshold:
                return new TweakControlsText(RandomStrings.TriggerThreshold, RandomStrings.TriggerThresholdDescription);
            case ControlPrefs.TurnTime:
                return new TweakControlsText(RandomStrings.TurnTime, RandomStrings.TurnTimeDescription);
            case ControlPrefs.StopOnReverse:
                return new TweakControlsText(RandomStrings.StopOnReverse, RandomStrings.StopOnReverseDesc);
            case ControlPrefs.InvertHold:
                return new TweakControlsText(RandomStrings.InvertHold, RandomStrings.InvertHoldDesc);
            case ControlPrefs.DontTurnOnMove:
                return new TweakControlsText(RandomStrings.DontTurnOnMove, RandomStrings.DontTurnOnMoveDesc);
            case ControlPrefs.QuickRotate:
                return new TweakControlsText(RandomStrings.QuickRotate, RandomStrings.QuickRotateDesc);
            case ControlPrefs.UseGamePads:
                return new TweakControlsText(RandomStrings.UseGamepads, RandomStrings.UseGamepadsDesc);
            case ControlPrefs.FreemoveCardinality:
                return new TweakControlsText(RandomStrings.FreeMoveSnap, RandomStrings.FreeMoveSnapDesc);
            default:
                return new TweakControlsText();
        }
    }

}
