/*
 * Bases the input schemes that turn directional and button events into calls on a player's mover,
 * build and free-move parts. Callers record press timing through SetLastPressedKey and
 * SetNoPressedKey, and subclasses read those times to throttle repeats. Each event hook does
 * nothing unless a subclass overrides it. GetScheme builds the subclass for a player from the
 * local scheme setting, and GetVarsForThisControlScheme lists the preferences that setting uses.
 */
using UnityEngine;

public abstract class ControlScheme
{
    protected Player playa;

    public Direction LastDirPressed;

    /// <summary>
    /// Unscaled time of the last SetLastPressedKey call; subclasses compare it with the current
    /// time, and equality means the press happened in this frame.
    /// </summary>
    protected float PressedDownTime;

    protected float NonePressedDownTime;

    public bool ThereWasNoMoveInput;

    public ControlScheme(Player playa)
    {
        this.playa = playa;
    }

    public void SetLastPressedKey(Direction dir)
    {
        LastDirPressed = dir;
        PressedDownTime = Time.unscaledTime;
    }

    public void SetNoPressedKey()
    {
        // Only the first idle call in a run stamps the time, so NonePressedDownTime marks when
        // input stopped rather than the latest idle frame.
        if (ThereWasNoMoveInput)
            return;

        ThereWasNoMoveInput = true;
        NonePressedDownTime = Time.unscaledTime;
    }

    public virtual void AxisOne(Direction dir)
    {

    }

    /// <summary>
    /// Stick input falls back to the d-pad handler unless a scheme overrides it.
    /// </summary>
    public virtual void AxisOneStick(Direction dir)
    {
        AxisOne(dir);
    }

    public virtual void AxisTwo(Direction dir)
    {
    }

    public virtual void AxisThree(Direction dir)
    {
    }

    public virtual void SmallAxis(Direction dir)
    {
    }

    public virtual void ActionPressed()
    {
    }

    public virtual void ActionReleased()
    {
    }

    public virtual void HoldPressed()
    {
    }

    public virtual void HoldReleased()
    {
    }

    public virtual void FreeAxis(Vector2 stickvecNormal, float magnitude, float turnthresh, float movemin, float movemax)
    {
    }

    /// <summary>
    /// Turns only when the facing differs, then moves in the same call, so one input both faces and
    /// steps.
    /// </summary>
    protected void TurnAndMove(Direction dir)
    {
        if (playa._Move.Facing != dir)
        {
            playa._Move.ActualTurn(dir, false, false);
        }
        playa._Move.LocalMove(dir);
    }

    // Static Methods 
    public static ControlScheme GetScheme(Player playa)
    {
        // Remote and AI players always get Classic5Button regardless of
        // Constants.LocalControlScheme, and unmatched settings fall back to it too.
        if (playa.Pinfo._LocalOrRemote != LocalOrRemote.Local || playa.Pinfo.AI)
        {
            return new Classic5Button(playa);
        }

        // The setting is read when the scheme is created, so a later change affects only schemes
        // created afterward.
        switch (Constants.LocalControlScheme)
        {
            case ControlSchemes.Advanced5Button:
                return new Advanced5Button(playa);
            case ControlSchemes.SixButton:
                return new SixButton(playa);
            case ControlSchemes.NineButton:
                return new NineButton(playa);
            case ControlSchemes.Pokemon:
                return new Pokemon(playa);
            case ControlSchemes.Analog:
                return new Analog(playa);
            case ControlSchemes.EightButton:
                return new EightButton(playa);
            case ControlSchemes.FreeMove:
                return new FreeMoveScheme(playa);
            default:
                return new Classic5Button(playa);
        }
    }

    /// <summary>
    /// Returns a fresh array on each call, listing the control preferences that matter for the
    /// current local scheme. NineButton and EightButton share the same list, and any setting
    /// without its own case gets the default list.
    /// </summary>
    public static ControlPrefs[] GetVarsForThisControlScheme()
    {
        switch (Constants.LocalControlScheme)
        {
            case ControlSchemes.NineButton:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.DontTurnOnMove,
                    ControlPrefs.GamePadMoveThreshold,
                    ControlPrefs.GamePadTurnThreshold,
                    ControlPrefs.GamePadTriggerThreshold,
                };

            case ControlSchemes.EightButton:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.DontTurnOnMove,
                    ControlPrefs.GamePadMoveThreshold,
                    ControlPrefs.GamePadTurnThreshold,
                    ControlPrefs.GamePadTriggerThreshold,
                };

            case ControlSchemes.SixButton:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.InvertHold,
                    ControlPrefs.GamePadTriggerThreshold,
                    ControlPrefs.GamePadMoveThreshold,
                };

            case ControlSchemes.Advanced5Button:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.GamePadMoveThreshold,
                };

            case ControlSchemes.Pokemon:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.TurnTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.StopOnReverse
                };
            
            case ControlSchemes.FreeMove:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.FreeTurnThreshTouch,
                    ControlPrefs.FreeMinMoveTouch,
                    ControlPrefs.FreeMaxMoveTouch,
                    ControlPrefs.FreemoveCardinality,
                    ControlPrefs.InvisibleOriginDragSpeed,
                };

            case ControlSchemes.Analog:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.TurnTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.TouchMoveThreshold,
                    ControlPrefs.TouchTurnThreshold,
                    ControlPrefs.InvisibleOriginDragSpeed,
                };

            default:
                return new ControlPrefs[]
                {
                    ControlPrefs.MoveTime,
                    ControlPrefs.TurnTime,
                    ControlPrefs.QuickRotate,
                    ControlPrefs.GamePadMoveThreshold,
                };
        }

    }
}
