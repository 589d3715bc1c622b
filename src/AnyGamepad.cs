/*
 * Polls every Rewired joystick to tell whether any gamepad is giving input, and reads a few fixed
 * buttons by index. IsThere tries the stick axes, then axes 4 and 5, then the first seven buttons,
 * stopping at the first hit. PressA instead reads only the gamepad mapped to one player through
 * InputManager.
 */
using Rewired;
using UnityEngine;

public static class AnyGamepad
{
    public static bool IsThere()
    {
        if (Move())
            return true;

        if (Triggers())
            return true;

        foreach (Joystick aGamePad in ReInput.controllers.Joysticks)
        {
            // Tests buttons 0 to 6, and the count guard skips indices past a pad's button count,
            // so a pad with 4 buttons is tested only on 0 to 3.
            for (int i = 0; i < 7; i++)
                if (aGamePad.Buttons.Count - 1 >= i && aGamePad.Buttons[i].justPressed)
                    return true;
        }

        return false;
    }

    public static bool Triggers()
    {
        foreach (Joystick aGamePad in ReInput.controllers.Joysticks)
        {
            // Axes 4 and 5 are compared with >=, so a value equal to the threshold counts.
            float trigThresh = Constants.GetControlFloat(ControlPrefs.GamePadTriggerThreshold);
            if (aGamePad.GetAxis(4) >= trigThresh)
                return true;

            if (aGamePad.GetAxis(5) >= trigThresh)
                return true;
        }

        return false;
    }

    public static bool Move()
    {
        foreach (Joystick aGamePad in ReInput.controllers.Joysticks)
        {
            // The absolute value lets either direction pass, and the strict > means a value equal
            // to the threshold does not.
            if (Mathf.Abs(aGamePad.GetAxis(0)) > Constants.GetControlFloat(ControlPrefs.GamePadMoveThreshold))
                return true;

            if (Mathf.Abs(aGamePad.GetAxis(1)) > Constants.GetControlFloat(ControlPrefs.GamePadMoveThreshold))
                return true;
        }

        return false;
    }
    public static bool PressA(int playerindex)
    {
        // Returns false when there is no InputManager or the player has no gamepad mapped.
        int? gamepadnum = GetGamepadNum(playerindex);
        if (gamepadnum == null)
        {
            return false;
        }
        else
        {
            return ReInput.controllers.Joysticks[gamepadnum.Value].Buttons[0].justPressed;
        }
    }
    public static bool HoldBack()
    {
        foreach (Joystick aGamePad in ReInput.controllers.Joysticks)
        {
            // Button 6 reads its held value rather than justPressed, so this stays true on every
            // frame it is down.
            if (aGamePad.Buttons.Count >= 7 && aGamePad.Buttons[6].value)
                return true;
        }
        return false;
    }
    public static bool PressStart()
    {
        foreach (Joystick aGamePad in ReInput.controllers.Joysticks)
        {
            if (aGamePad.Buttons.Count >= 8 && aGamePad.Buttons[7].justPressed)
                return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the gamepad of the first mapping for this player that has one, skipping entries
    /// whose GamePadNum is null.
    /// </summary>
    private static int? GetGamepadNum(int playerindex)
    {
        if (InputManager.Instance == null)
        {
            return null;
        }

        foreach (var map in InputManager.Instance.PlayernumToInputNum)
        {
            if (map.PlayerNum == playerindex && map.GamePadNum.HasValue)
            {
                return map.GamePadNum.Value;
            }
        }
        return null;
    }
}
