/*
 * Puts the control scheme, every control bool and float preference and the key bindings back to
 * their defaults. It then saves them all and resets the tweak state, in that order, so the saved
 * prefs match the restored values.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResetAllConrtrolPrefs : MonoBehaviour {

	public void ResetButtonPressed()
	{
		Constants.LocalControlScheme = DecideDefaultControlScheme.GetDefaultControlScheme();
		foreach (KeyValuePair<ControlPrefs, CurrentDefaultBool> kvp in Constants.GetAllControlBools())
		{
			Constants.SetControlBool(kvp.Key, kvp.Value.Default);
		}
		foreach (KeyValuePair<ControlPrefs, MinMaxCurrentDefault> kvp in Constants.GetAllControlFloats())
		{
			Constants.SetControlFloat(kvp.Key, kvp.Value.Default);
		}
		// A fresh copy of the defaults.
		InputManager.KeyBinds = InputManager.DefaultKeyBinds;
		SaveAndLoadControlPrefs.SaveAllControls();
		EnterTweak.ResetTweak();
	}
}
