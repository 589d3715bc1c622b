/*
 * Turns left-half touches into dpad directions around this object's position, and fires the
 * control scheme's action when the right half is tapped. One instance registers itself in Awake.
 * Callers go through the static entry, which returns null when no instance exists or it is
 * disabled, and otherwise builds a fresh TouchDpadsInput on each call.
 */
using System.Collections.Generic;
using UnityEngine;
public class TouchDpadsInput
{
    /// <summary>
    /// Directions of touches that began this frame. A direction can appear more than once when
    /// several touches fall on the same side of the pad.
    /// </summary>
    public List<Direction> DownThisFrame = new List<Direction>();
    /// <summary>
    /// Directions of touches that are held still or moving. A touch that only just began goes into
    /// DownThisFrame and not here.
    /// </summary>
    public List<Direction> Down = new List<Direction>();
}
public class AndroidDPad : MonoBehaviour
{
    static AndroidDPad Instance;

    void Awake()
    {
        Instance = this;
    }

    public static TouchDpadsInput UpdateTouchStatic(ControlScheme scheme)
    {
        if (Instance == null)
            return null;
        if (Instance.enabled == false)
            return null;
        return Instance.UpdateTouch(scheme);
    }

    TouchDpadsInput UpdateTouch(ControlScheme scheme)
    {
        if (TouchTools.HaveTheyTappedRightHandSide())
        {
            scheme.ActionPressed();
        }

        TouchDpadsInput input = new TouchDpadsInput();
            foreach (Touch t in Input.touches)
        {
            // Right-half touches are skipped here because the tap check above already handles
            // them.
            if (TouchTools.isThisOnLeftOrRight(t.position) == Direction.Right)
                continue;

            Direction dpadpress = DetermineWASD(UICamera.Instance.Cam.ScreenToWorldPoint(t.position));
            if (t.phase == TouchPhase.Began)
            {  
                input.DownThisFrame.Add(dpadpress);
            }
            if (t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved)
            {
                input.Down.Add(dpadpress);
            }
        }
        return input;
    }

    /// <summary>
    /// Picks the dominant axis of the touch's offset from this object's centre. For example, offset
    /// (2, -3) has |y| 3 &gt; |x| 2, so it gives Down. Offset (3, 3) is a tie and falls to the x
    /// branch, giving Right.
    /// </summary>
    Direction DetermineWASD(Vector3 touchpos)
    {
        Vector3 diff = Tools.ZofOther(touchpos - transform.position, 0);
        if (Mathf.Abs(diff.y) > Mathf.Abs(diff.x))
        {
            if (diff.y > 0)
            {
                return Direction.Up;
            }
            else
            {
                return Direction.Down;
            }
        }
        else
        {
            if (diff.x > 0)
            {
                return Direction.Right;
            }
            else
            {
                return Direction.Left;
            }
        }
    }
}
