/*
 * Each frame this component reads keyboard keys and Rewired joysticks and turns them into calls on
 * a ControlScheme. The target is either the scheme of each living local player's character or the
 * shared static MenuControlScheme, chosen by WhatAmIControlling. Update first pairs joysticks with
 * players in list order, then dispatches. Keyboard keys come from KeyBinds, a dictionary keyed by
 * input number. Which axes, triggers and face buttons count depends on
 * Constants.LocalControlScheme. Trigger state is kept between frames in TriggersDown so that press
 * and release fire once each.
 */
using Rewired;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;

public class InputManager : MonoBehaviour {


	/// <summary>
	/// need this so Android inputs can set controls easier.
	/// </summary>
	public static InputManager Instance;

    public static ControlScheme MenuControlScheme;

    /// <summary>
    /// Any control other than Up, Down or Right maps to Left, including Hold, Action and the turn
    /// controls.
    /// </summary>
    public static Direction BoundControlToDirection(BoundControls control)
    {
        if (control == BoundControls.Up) { return Direction.Up; }
        if (control == BoundControls.Down) { return Direction.Down; }
        if (control == BoundControls.Right) { return Direction.Right; }
        return Direction.Left;
    }

    /// <summary>
    /// A new random phrase is drawn on each call, so two calls for the same control can return
    /// different text; each turn control joins a random turn word and a random direction word with
    /// a space.
    /// </summary>
    public static string ControlToString(BoundControls control)
    {
        if (control == BoundControls.Up) { return Constants.GetRandomString(RandomStrings.Up); }
        if (control == BoundControls.Down) { return Constants.GetRandomString(RandomStrings.Down); }
        if (control == BoundControls.Right) { return Constants.GetRandomString(RandomStrings.Right); }
        if (control == BoundControls.Left) { return Constants.GetRandomString(RandomStrings.Left); }
        if (control == BoundControls.Hold) { return Constants.GetRandomString(RandomStrings.Hold); }
        if (control == BoundControls.Up2) { return Constants.GetRandomString(RandomStrings.Turn) + " " + Constants.GetRandomString(RandomStrings.Up); }
        if (control == BoundControls.Down2) { return Constants.GetRandomString(RandomStrings.Turn) + " " + Constants.GetRandomString(RandomStrings.Down); }
        if (control == BoundControls.Right2) { return Constants.GetRandomString(RandomStrings.Turn) + " " + Constants.GetRandomString(RandomStrings.Right); }
        if (control == BoundControls.Left2) { return Constants.GetRandomString(RandomStrings.Turn) + " " + Constants.GetRandomString(RandomStrings.Left); }
        return Constants.GetRandomString(RandomStrings.Action);
    }

    /// <summary>
    /// Any direction other than Up, Down or Left maps to Right.
    /// </summary>
    public static BoundControls DirectionToControl(Direction dir)
    {
        if (dir == Direction.Up) { return BoundControls.Up; }
        if (dir == Direction.Down) { return BoundControls.Down; }
        if (dir == Direction.Left) { return BoundControls.Left; }
        return BoundControls.Right;
    }

	/// <summary>
	/// The most recently enabled instance becomes the one SetControllingWhat writes to.
	/// </summary>
	private void OnEnable()
	{
		Instance = this;
    }

    /// <summary>
    /// Assigns what you control in the next frame. Nothing happens immediatly
    /// </summary>
    public static void SetControllingWhat(ControllingWhat whattocontrol)
    {
        // Does nothing if no instance has been enabled yet.
        if (Instance == null) { return; }
		Instance.WhatAmIControlling = whattocontrol;
	}

	/// <summary>
	/// Each call hands out the next input number, starting at 1, so the first player added gets 1
	/// and the second gets 2; the counter is never decremented, so numbers are not reused.
	/// </summary>
	public void AddLocalPlayer(int playernum)
	{
		PlayernumToInputNum.Add(new PlayerToControlNum(playernum, currentinputnum));
		currentinputnum++;
	}

	/// <summary>
	/// Tells which player is asigned to which keyboard and gamepad
	/// </summary>
	public List<PlayerToControlNum> PlayernumToInputNum = new List<PlayerToControlNum>();

	/// <summary>
	/// Keeps track of how many local players have been added
	/// </summary>
	private int currentinputnum = 1;

	public static Dictionary<int, PlayerControlMapping> DefaultKeyBinds => new Dictionary<int, PlayerControlMapping>() { { 1, new PlayerControlMapping(KeyCode.W, KeyCode.S,  KeyCode.D,  KeyCode.A,  KeyCode.Space,  KeyCode.B,  KeyCode.I,  KeyCode.K,  KeyCode.L,  KeyCode.J) },
																																	  { 2, new PlayerControlMapping(KeyCode.UpArrow, KeyCode.DownArrow,  KeyCode.RightArrow,  KeyCode.LeftArrow,  KeyCode.Return,  KeyCode.RightShift,  KeyCode.Keypad8,  KeyCode.Keypad5,  KeyCode.Keypad6,  KeyCode.Keypad4) } };

	/// <summary>
	/// Starts as a fresh copy of the defaults, so rebinding an entry leaves DefaultKeyBinds as
	/// they are.
	/// </summary>
	public static Dictionary<int, PlayerControlMapping> KeyBinds = DefaultKeyBinds;

	/// <summary>
	/// Tells if you are controlling the player or a menu
	/// </summary>
	private ControllingWhat WhatAmIControlling = ControllingWhat.Menu;

	/// <summary>
	/// Gamepads are reassigned before dispatch so the pairing matches this frame's joystick count;
	/// in any mode other than Character or Menu no input is read.
	/// </summary>
	private void Update()
	{
		GetGamePads();
		if (WhatAmIControlling == ControllingWhat.Character) {
			CharacterControls();
		} else if (WhatAmIControlling == ControllingWhat.Menu) {
			DoMenuControls();
		}
	}

	/// <summary>
	/// Clears every pairing and then gives joystick i to the i-th entry in PlayernumToInputNum.
	/// With 3 joysticks and 2 players, joysticks 0 and 1 are assigned and the loop stops at the
	/// third; with 1 joystick and 2 players, the second player has no pad.
	/// </summary>
	private void GetGamePads()
	{
		if (PlayernumToInputNum == null) { return; }
		foreach (PlayerToControlNum mapping in PlayernumToInputNum)
		{
			mapping.GamePadNum = null;
		}
		for (int i = 0; i < ReInput.controllers.Joysticks.Count; i++)
		{
			if (i > PlayernumToInputNum.Count - 1) { return; }
			PlayernumToInputNum[i].GamePadNum = i;
		}
	}

	/// <summary>
	/// Writes the indices of all buttons currently held on joystick 0 to the debug text, clearing
	/// it first.
	/// </summary>
	void DebugButtons()
	{
		VisDebug.SetTxt("");
		for (int i = 0; i < ReInput.controllers.Joysticks[0].Buttons.Count; i++)
		{
			if (ReInput.controllers.Joysticks[0].Buttons[i].value) { VisDebug.AppendTxt(i + ""); }
		}
	}

	/// <summary>
	/// Loop through each player in the current game, get thier control number, and call this on any controls made
	/// </summary>
	private void CharacterControls()
	{
		// Players missing from Refs.Ref.Players, null or dead are skipped, so they get no input.
		for (int i = 0; i < PlayernumToInputNum.Count; i++)
		{
			int localnum = PlayernumToInputNum[i].PlayerNum;
			if (!Refs.Ref.Players.ContainsKey(localnum)) { continue; }
			if (Refs.Ref.Players[localnum] == null) { continue; }
			if (Refs.Ref.Players[localnum].IAmDead) { continue; }
			int localcontroldone = PlayernumToInputNum[i].ControlNum;
			// Only control numbers below 3 are read from the keyboard; the default bindings are
			// keyed 1 and 2.
			if (localcontroldone < 3)
			{
				CharacterControlsKeys(Refs.Ref.Players[localnum]._ControlScheme, localcontroldone, Refs.Ref.Players[localnum]._Move.Facing);
			}			
			// A player can be driven by both keyboard and gamepad in the same frame.
			if (PlayernumToInputNum[i].GamePadNum != null) { CharacterControlsGamePad(Refs.Ref.Players[localnum]._ControlScheme, PlayernumToInputNum[i].GamePadNum.Value); }						
		}
	}

	private void DoMenuControls()
	{
		// The menu reads both keyboard sets and every joystick into one scheme, so any local
		// device can drive it; facing is the scheme's own last direction, which only repeats the
		// first priority in MoveKeys.
		if (MenuControlScheme == null) { return; }
		for (int j = 1; j < 3; j++)
		{
			CharacterControlsKeys(MenuControlScheme, j, MenuControlScheme.LastDirPressed);
		}
		for (int i = 0; i < ReInput.controllers.Joysticks.Count; i++)
		{
			CharacterControlsGamePad(MenuControlScheme, i);
		}
    }

    void CharacterControlsKeys(ControlScheme scheme, int controlnum, Direction currentlyfacing)
	{
		CharacterControlsKeysButtons(scheme, controlnum);
		MoveKeys(controlnum, scheme, scheme.AxisOne, currentlyfacing);
		// The second directional set (Up2 to Left2) is read only in the NineButton and EightButton
		// schemes.
		if (Constants.LocalControlScheme != ControlSchemes.NineButton && Constants.LocalControlScheme != ControlSchemes.EightButton) { return; }
		CharacterControlsKeysAxis2(scheme, controlnum);
	}

	/// <summary>
	/// At most one callback fires per frame: checks run in the order Action down, Action up, Hold
	/// down, Hold up and stop at the first hit.
	/// </summary>
	void CharacterControlsKeysButtons(ControlScheme scheme, int controlnum)
	{
		if (CheckKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Action], scheme.ActionPressed)) { return; }
		if (CheckKeyUp(KeyBinds[controlnum].MyMapping[BoundControls.Action], scheme.ActionReleased)) { return; }
		if (CheckKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Hold], scheme.HoldPressed)) { return; }
		if (CheckKeyUp(KeyBinds[controlnum].MyMapping[BoundControls.Hold], scheme.HoldReleased)) { return; }
	}

	void CharacterControlsKeysAxis2(ControlScheme scheme, int controlnum)
	{
		if (Input.GetKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Up2])) { scheme.AxisTwo(Direction.Up); return; }
		if (Input.GetKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Down2])) { scheme.AxisTwo(Direction.Down); return; }
		if (Input.GetKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Right2])) { scheme.AxisTwo(Direction.Right); return; }
		if (Input.GetKeyDown(KeyBinds[controlnum].MyMapping[BoundControls.Left2])) { scheme.AxisTwo(Direction.Left); return; }
	}

	/// <summary>
	/// First records a newly pressed direction as the scheme's last pressed, then calls mover once
	/// with the first held key by priority: last pressed, current facing, then Up, Down, Right,
	/// Left. Example: hold Up, then press Right; Right becomes last pressed and moves. Release
	/// Right while Up is held; if facing is not Up, the fixed order picks Up. With nothing held the
	/// scheme is told no key is pressed.
	/// </summary>
	void MoveKeys(int inputnum, ControlScheme scheme, DirectionDel mover, Direction facing)
	{
		TouchDpadsInput touchinputs = null;
		if (GetKeyDownThisFrame(touchinputs, inputnum, BoundControls.Up)) { scheme.SetLastPressedKey(Direction.Up); }
		else if (GetKeyDownThisFrame(touchinputs, inputnum, BoundControls.Down)) { scheme.SetLastPressedKey(Direction.Down); }
		else if (GetKeyDownThisFrame(touchinputs, inputnum, BoundControls.Right)) { scheme.SetLastPressedKey(Direction.Right); }
		else if (GetKeyDownThisFrame(touchinputs, inputnum, BoundControls.Left)) { scheme.SetLastPressedKey(Direction.Left); }

		if (GetKeyDown(touchinputs, inputnum, DirectionToControl(scheme.LastDirPressed))) { mover(scheme.LastDirPressed); return; }
		else if (GetKeyDown(touchinputs, inputnum, DirectionToControl(facing))) { mover(facing); return; }
		else if (GetKeyDown(touchinputs, inputnum, BoundControls.Up)) { mover(Direction.Up); return; }
		else if (GetKeyDown(touchinputs, inputnum, BoundControls.Down)) { mover(Direction.Down); return; }
		else if (GetKeyDown(touchinputs, inputnum, BoundControls.Right)) { mover(Direction.Right); return; }
		else if (GetKeyDown(touchinputs, inputnum, BoundControls.Left)) { mover(Direction.Left); return; }

		scheme.SetNoPressedKey();
	}

	/// <summary>
	/// True only on the frame the bound key went down.
	/// </summary>
	bool GetKeyDownThisFrame(TouchDpadsInput touchinputs, int inputnum, BoundControls dir)
    {
		if (touchinputs != null && touchinputs.DownThisFrame.Contains(BoundControlToDirection(dir))) { return true; }
		return Input.GetKeyDown(KeyBinds[inputnum].MyMapping[dir]);
	}
	/// <summary>
	/// True on every frame the bound key is held, not just the first.
	/// </summary>
	bool GetKeyDown(TouchDpadsInput touchinputs, int inputnum, BoundControls dir)
    {
		if (touchinputs != null && touchinputs.Down.Contains(BoundControlToDirection(dir))) { return true; }
		return Input.GetKey(KeyBinds[inputnum].MyMapping[dir]);
    }
	bool CheckKeyDown(KeyCode keytocheck, EmptyCallback callthis)
	{
		if (Input.GetKeyDown(keytocheck))
		{
			callthis();
			return true;
		}
		return false;
	}

	bool CheckKeyUp(KeyCode keytocheck, EmptyCallback callthis)
	{
		if (Input.GetKeyUp(keytocheck)) { callthis(); return true; }
		return false;
	}

	/// <summary>
	/// Dispatches by scheme: Analog feeds touch into the scheme, Pokemon reads the directional
	/// keys, FreeMove turns the touch vector into free movement.
	/// </summary>
	void CharacterControlsAndroid(ControlScheme scheme, int controlnum, Direction facing)
	{
		if (Constants.LocalControlScheme == ControlSchemes.Analog) { AndroidInvisibleInput.UpdateTouchStatic(scheme, false); }
		if (Constants.LocalControlScheme == ControlSchemes.Pokemon) { MoveKeys(controlnum, scheme, scheme.AxisOne, facing); }
		if (Constants.LocalControlScheme == ControlSchemes.FreeMove) { FreeMoveMobile(scheme); }
	}

	void FreeMoveMobile(ControlScheme scheme) { 
		var v2mag = AndroidInvisibleInput.UpdateTouchStatic(scheme, true);
		// Every touch threshold is multiplied by DPIManager.TouchDistanceRatio so the same
		// physical finger distance gives the same result across screen densities.
		var MinMaxTurnStickVecMag = MinMaxStickVecForFreeMove(v2mag, Constants.GetControlFloat(ControlPrefs.FreeTurnThreshTouch) * DPIManager.TouchDistanceRatio, Constants.GetControlFloat(ControlPrefs.FreeMaxMoveTouch) * DPIManager.TouchDistanceRatio);
		scheme.FreeAxis(MinMaxTurnStickVecMag.Item1, MinMaxTurnStickVecMag.Item2, 
			Constants.GetControlFloat(ControlPrefs.FreeTurnThreshTouch) * DPIManager.TouchDistanceRatio,
			Constants.GetControlFloat(ControlPrefs.FreeMinMoveTouch) * DPIManager.TouchDistanceRatio,
			Constants.GetControlFloat(ControlPrefs.FreeMaxMoveTouch) * DPIManager.TouchDistanceRatio
			);
	}

	/// <summary>
	/// Returns at once when the UseGamePads preference is off. Outside FreeMove, the left stick at
	/// the move threshold wins, then the D-pad; if neither moved and the scheme is Analog, the same
	/// stick is read again at the turn threshold and sent to SmallAxis.
	/// </summary>
	void CharacterControlsGamePad(ControlScheme scheme, int controlnum)
	{
		if (!Constants.GetControlBool(ControlPrefs.UseGamePads)) { return; }
		CharacterControlsGamePadButtons(scheme, controlnum);
		if (Constants.LocalControlScheme == ControlSchemes.FreeMove) {
			GetStickVec(scheme, controlnum, 0);
		} else {
			if (!MoveStickAndDpad(controlnum, scheme.AxisOneStick, Constants.GetControlFloat(ControlPrefs.GamePadMoveThreshold)))
			{
				if (Constants.LocalControlScheme == ControlSchemes.Analog)
				{
					MovePad(controlnum, scheme.SmallAxis, Constants.GetControlFloat(ControlPrefs.GamePadTurnThreshold), 0);
				}
			}
			// NineButton reads the second stick, axes 2 and 3, for the second direction set.
			if (Constants.LocalControlScheme == ControlSchemes.NineButton) { MovePad(controlnum, scheme.AxisTwo, Constants.GetControlFloat(ControlPrefs.GamePadTurnThreshold),2); }
			if (Constants.LocalControlScheme == ControlSchemes.EightButton) { FaceButtons(controlnum, scheme); }
		}
	}

	/// <summary>
	/// Axis AxisOffset is read as turn and the next axis as move; the resulting direction and
	/// length are passed to FreeAxis with the gamepad thresholds.
	/// </summary>
	private void GetStickVec(ControlScheme scheme, int inputnum, int AxisOffset) {
		var joy = ReInput.controllers.Joysticks[inputnum];
		if (joy.Axes.Count < AxisOffset) { return; }
		
		var turn = joy.GetAxis(AxisOffset);
		var move = joy.GetAxis(AxisOffset + 1);
		var v2mag = Tools.MapSquareToCircle(turn, move);
		var minmax = MinMaxStickVecForFreeMove(v2mag, Constants.GetControlFloat(ControlPrefs.FreeTurnThreshGamepad), Constants.GetControlFloat(ControlPrefs.FreeMaxMoveGamePad));
		scheme.FreeAxis(minmax.Item1, minmax.Item2,
			Constants.GetControlFloat(ControlPrefs.FreeTurnThreshGamepad),
			Constants.GetControlFloat(ControlPrefs.FreeMinMoveGamePad),
			Constants.GetControlFloat(ControlPrefs.FreeMaxMoveGamePad));
	}

	/// <summary>
	/// Splits the vector into unit direction and length. Example: (3, 4) gives ((0.6, 0.8), 5). A
	/// zero vector gives a zero direction from Unity's normalized. min and max do not change the
	/// result.
	/// </summary>
	public static Tuple<Vector2, float> MinMaxStickVecForFreeMove(Vector2 stickvec, float min, float max)
	{
		var direction = stickvec.normalized;
		var distance = stickvec.magnitude;
		return new Tuple<Vector2, float>(direction, distance);
	}

	/// <summary>
	/// Button 0 is Action in every scheme. NineButton also treats both triggers and buttons 4 and 5
	/// as Action; SixButton treats the right trigger as Hold. The first hit ends the method, so one
	/// callback at most per frame.
	/// </summary>
	void CharacterControlsGamePadButtons(ControlScheme scheme, int controlnum)
	{
		if (CheckGamePadButtonDown(controlnum, 0, scheme.ActionPressed)) { return; }
		if (CheckGamePadButtonRelease(controlnum, 0, scheme.ActionReleased)) { return; }
		if (Constants.LocalControlScheme == ControlSchemes.NineButton)
		{
			if (CheckTriggerDown(controlnum, LeftRight.Right, scheme.ActionPressed, scheme.ActionReleased)) { return; }
			if (CheckTriggerDown(controlnum, LeftRight.Left, scheme.ActionPressed, scheme.ActionReleased)) { return; }
			if (CheckGamePadButtonDown(controlnum, 4, scheme.ActionPressed)) { return; }
			if (CheckGamePadButtonDown(controlnum, 5, scheme.ActionPressed)) { return; }
			if (CheckGamePadButtonRelease(controlnum, 4, scheme.ActionReleased)) { return; }
			if (CheckGamePadButtonRelease(controlnum, 5, scheme.ActionReleased)) { return; }
		}
		if (Constants.LocalControlScheme == ControlSchemes.SixButton)
		{
			if (CheckTriggerDown(controlnum, LeftRight.Right, scheme.HoldPressed, scheme.HoldReleased)) { return; }
		}
		return;
	}

	bool MoveStickAndDpad(int inputnum, DirectionDel mover, float threshold)
	{
		if (MovePad(inputnum, mover, threshold, 0)) { return true; }
		if (Dpad(inputnum, mover)) { return true; }
		return false;
	}

	/// <summary>
	/// Returns true only when the stick gave a direction, which lets MoveStickAndDpad fall back to
	/// the D-pad.
	/// </summary>
	bool MovePad(int inputnum, DirectionDel mover, float threshold, int AxisOffset = 0)
	{
		var joy = ReInput.controllers.Joysticks[inputnum];
		if (joy.Axes.Count < AxisOffset) { return false; }
		var horz = joy.GetAxis(AxisOffset);
		var vert = joy.GetAxis(AxisOffset + 1);
		var movekeytouse = GetDirectionFromStickAxes(horz, vert, threshold);
		if (movekeytouse.Item2) { mover(movekeytouse.Item1); return true; }
        return false;
	}

	/// <summary>
	/// The larger axis decides, with ties going to horizontal, and that axis must pass the
	/// threshold. Example: horz 0.6, vert -0.8, threshold 0.5 gives vertical, and -0.8 &lt; -0.5,
	/// so (Down, true). When false is returned, Right carries no meaning.
	/// </summary>
	public static Tuple<Direction, bool> GetDirectionFromStickAxes(float horz, float vert, float threshold)
    {
		float absHorz = Mathf.Abs(horz);
		float absVert = Mathf.Abs(vert);
		if (absHorz >= absVert)
		{
			if (horz > threshold) { return new Tuple<Direction, bool>(Direction.Right, true); }
			if (horz < -threshold) { return new Tuple<Direction, bool>(Direction.Left, true); }
		}
		else
		{
			if (vert > threshold) { return new Tuple<Direction, bool>(Direction.Up, true); }
			if (vert < -threshold) { return new Tuple<Direction, bool>(Direction.Down, true); }
		}
		return new Tuple<Direction, bool>(Direction.Right, false);
	}

	/// <summary>
	/// Buttons 0 to 3 map to Down, Right, Left and Up on the third axis; the null callback means
	/// only the return value is used.
	/// </summary>
	void FaceButtons(int inputnum, ControlScheme scheme)
	{
		if (CheckGamePadButtonDown(inputnum, 0, null)) { scheme.AxisThree(Direction.Down); return; }
		if (CheckGamePadButtonDown(inputnum, 1, null)) { scheme.AxisThree(Direction.Right); return; }
		if (CheckGamePadButtonDown(inputnum, 2, null)) { scheme.AxisThree(Direction.Left); return; }
		if (CheckGamePadButtonDown(inputnum, 3, null)) { scheme.AxisThree(Direction.Up); }
	}

	/// <summary>
	/// Axis 4 is read as the left trigger and axis 5 as the right. The callbacks fire only on a
	/// change of state, stored per joystick and axis. With threshold 0.5 and readings 0.2, 0.7,
	/// 0.9, 0.3, DownCallback fires at 0.7, nothing at 0.9, and UpCallback at 0.3.
	/// </summary>
	bool CheckTriggerDown(int inputnum, LeftRight lr, EmptyCallback DownCallback, EmptyCallback UpCallback)
	{
		int controlnum = lr == LeftRight.Left ? 4 : 5;
		float threshold = Constants.GetControlFloat(ControlPrefs.GamePadTriggerThreshold);
		float TriggerValue = ReInput.controllers.Joysticks[inputnum].GetAxis(controlnum);
		bool isdown = false;
		if (TriggerValue >= threshold) { isdown = true; }
		var triggerKey = new Coord(inputnum, controlnum);
		// The first reading of a trigger starts as released, so a trigger already held fires
		// DownCallback on that first frame.
		if (!TriggersDown.ContainsKey(triggerKey)) { TriggersDown[triggerKey] = false; }
		bool toreturn = false;
		if (isdown)
		{
			if (!TriggersDown[triggerKey])
			{
				DownCallback();
				toreturn = true;
			}
			TriggersDown[triggerKey] = true;
		}
		else
		{
			if (TriggersDown[triggerKey])
			{
				UpCallback();
				toreturn = true;
			}
			TriggersDown[triggerKey] = false;
		}
		return toreturn;
	}

	bool CheckGamePadButtonDown(int inputnum, int buttonnum, EmptyCallback callthis)
	{
		
		// Buttons the pad lacks report false instead of being indexed.
		if (ReInput.controllers.Joysticks[inputnum].Buttons.Count <= buttonnum) { return false; }
		if (ReInput.controllers.Joysticks[inputnum].Buttons[buttonnum].justPressed)
		{
			if (callthis != null) { callthis(); }
			return true;
		}
		return false;
	}

	bool CheckGamePadButtonRelease(int inputnum, int buttonnum, EmptyCallback callthis)
	{
		if (ReInput.controllers.Joysticks[inputnum].Buttons.Count <= buttonnum) { return false; }
		if (ReInput.controllers.Joysticks[inputnum].Buttons[buttonnum].justReleased)
		{
			if (callthis != null) { callthis(); }
			return true;
		} return false;
	}

	/// <summary>
	/// Buttons 11 to 14 are read as Up, Right, Down and Left. Among those held, the one with the
	/// smallest timePressed wins. Example: Up at 0.5 and Right at 0.2 gives Right. A later button
	/// with an equal value is not strictly smaller, so the earlier-checked one stays.
	/// </summary>
	bool Dpad(int inputnum, DirectionDel mover)
	{
		bool touchedDpad = false;
		Direction dirtopress = Direction.Down;
		float timecomparison = float.MaxValue;
		float? temptimecomparison = HasThisDPadBeenPressedMostRecently(inputnum, 11, timecomparison);
		if (temptimecomparison != null) { touchedDpad = true; dirtopress = Direction.Up; timecomparison = temptimecomparison.Value; }
		temptimecomparison = HasThisDPadBeenPressedMostRecently(inputnum, 12, timecomparison);
		if (temptimecomparison != null) { touchedDpad = true; dirtopress = Direction.Right; timecomparison = temptimecomparison.Value; }
		temptimecomparison = HasThisDPadBeenPressedMostRecently(inputnum, 13, timecomparison);
		if (temptimecomparison != null) { touchedDpad = true; dirtopress = Direction.Down; timecomparison = temptimecomparison.Value; }
		temptimecomparison = HasThisDPadBeenPressedMostRecently(inputnum, 14, timecomparison);
		if (temptimecomparison != null) { touchedDpad = true; dirtopress = Direction.Left; timecomparison = temptimecomparison.Value; }
		if (touchedDpad) { mover(dirtopress); return true; }
		return false;
	}

	/// <summary>
	/// Returns null if this is not the most recently pressed.
	/// Returns the time this was pressed if it was pressed more recently than another.
	/// Cause if 2 dpads are pressed frame perfect, the first one read off in code would be the one done.
	/// </summary>
	float? HasThisDPadBeenPressedMostRecently(int joynum, int buttonnum, float otherdpadtimepressed)
	{
		if (ReInput.controllers.Joysticks[joynum].Buttons.Count <= buttonnum) { return null; }
		if (!(ReInput.controllers.Joysticks[joynum].Buttons[buttonnum].value)) { return null; }
		// Strict less-than keeps a button from replacing an earlier one with the same value.
		if (ReInput.controllers.Joysticks[joynum].Buttons[buttonnum].timePressed < otherdpadtimepressed) { return ReInput.controllers.Joysticks[joynum].Buttons[buttonnum].timePressed; }
		return null;
	}

	/// <summary>
	/// Used for holding triggers down only counts as 2 axis
	/// So we dont have to check down every frame and dont need holdcontinues
	/// </summary>
	private Dictionary<Coord, bool> TriggersDown = new Dictionary<Coord, bool>();

#pragma warning disable IDE0051 // Remove unused private members
#pragma warning disable CS0169 // The field 'InputManager.Controls_AButton' is never used
	private KeyCode[] Controls_AButton = new KeyCode[] { KeyCode.Space, KeyCode.Return };
#pragma warning restore CS0169 // The field 'InputManager.Controls_AButton' is never used
#pragma warning restore IDE0051 // Remove unused private members
}
