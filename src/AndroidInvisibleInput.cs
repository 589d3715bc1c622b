/*
 * Runs a floating virtual joystick. The first left-half touch to begin becomes the move touch: its
 * world position becomes the origin, and a joystick visual is spawned there. Each update first
 * ends the tracked touch if it finished or vanished, then may adopt a new one, then reads the
 * tracked finger in one of two ways. It either pushes discrete directions to the control scheme or
 * returns a raw offset vector. When the finger drags past a limit, the origin is pulled after it,
 * and moveTouchStart and the visual's position are always moved together.
 */
using UnityEngine;
public class AndroidInvisibleInput : MonoBehaviour
{
    public static AndroidInvisibleInput Instance;
    /// <summary>
    /// Finger id of the tracked move touch, or null when no joystick is active. Visuals is created
    /// and destroyed alongside this value.
    /// </summary>
    int? activeMoveTouch;
    /// <summary>
    /// World-space joystick origin. Offsets are measured from here, and DragOrigin moves it when
    /// the finger pulls too far.
    /// </summary>
    private Vector3 moveTouchStart;
    private TouchJoyVisuals Visuals;
    private Direction lastDirectionMoved;

    protected virtual void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Returns the drag offset only in free mode. Discrete mode acts through the scheme and returns
    /// zero, and a missing instance also gives zero.
    /// </summary>
    public static Vector2 UpdateTouchStatic(ControlScheme scheme, bool free = false)
    {
        if (Instance == null)
            return Vector2.zero;
        return Instance.UpdateTouch(scheme, free);
    }

    protected virtual Vector2 UpdateTouch(ControlScheme scheme, bool free)
    {
        if (TouchTools.HaveTheyTappedRightHandSide())
        {
            scheme.ActionPressed();
        }

        //this frame
        EndCurrentActiveTouch();
        // The old touch is ended before a new one is adopted, so a finger lifted this frame frees
        // the slot for a touch beginning in the same update.
        NewMoveTouch();

        if (free == false)
        {
            UpdateCurrentTouch(scheme);
        }
        else
        {
            return UpdateCurrentTouchFree(scheme);
        }

        return Vector2.zero;
    }

    /// <summary>
    /// Gives the cursor's world position while the left mouse button is held, or null otherwise.
    /// </summary>
    Vector2? FakeTouch()
    {
        if (Input.GetMouseButton(0))
        {
            return (Vector2)UICamera.Instance.Cam.ScreenToWorldPoint(Input.mousePosition);
        }
        return null;
    }

    /// <summary>
    /// The touch ends when its finger reports Ended or Canceled, or when no touch with that finger
    /// id is present this frame.
    /// </summary>
    void EndCurrentActiveTouch()
    {
        if (activeMoveTouch.HasValue == false)
            return;
        bool touchfound = false;
        foreach (Touch t in Input.touches)
        {
            if (t.fingerId == activeMoveTouch.Value)
            {
                touchfound = true;
                if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
                {

                    EndTouch();
                    return;
                }
            }
        }
        if (touchfound == false)
        {
            EndTouch();
        }
    }

    void EndTouch()
    {
        activeMoveTouch = null;
        Destroy(Visuals.gameObject);
    }

    /// <summary>
    /// Only touches that begin this frame on the left half are considered, and the first match
    /// wins. While a move touch is active, new touches are ignored.
    /// </summary>
    void NewMoveTouch()
    {
        if (activeMoveTouch.HasValue)
            return;
        foreach (Touch t in Input.touches)
        {
            if (t.phase == TouchPhase.Began)
            {
                if (TouchTools.isThisOnLeftOrRight(t.position) == Direction.Left)
                {
                    activeMoveTouch = t.fingerId;
                    moveTouchStart = UICamera.Instance.Cam.ScreenToWorldPoint(t.position);
                    // One joystick visual is created per adopted touch; EndTouch destroys it.
                    Visuals = Instantiate(Refs.Ref._Prefabs.VirtualJoystick).GetComponent<TouchJoyVisuals>();
                    Visuals.Init(moveTouchStart);
                    return;
                }
            }
        }
    }

    void UpdateCurrentTouch(ControlScheme scheme)
    {
        if (activeMoveTouch.HasValue == false)
            return;
        foreach (Touch t in Input.touches)
        {
            if (t.fingerId == activeMoveTouch.Value)
            {
                Vector3 currentpos = UICamera.Instance.Cam.ScreenToWorldPoint(t.position);
                UpdateCurrentPos(currentpos, scheme);
                return;
            }
        }
    }

    /// <summary>
    /// Snaps the offset to one direction and uses its component along that axis as the magnitude.
    /// Above the move threshold this counts as full stick; between the turn and move thresholds it
    /// counts as a small nudge; below both, nothing is sent. For example, with move 1.0 and turn
    /// 0.3, a magnitude of 0.5 gives SmallAxis and 1.2 gives AxisOneStick.
    /// </summary>
    void UpdateCurrentPos(Vector3 currentpos, ControlScheme scheme)
    {
        Visuals.UpdateJoy(currentpos);
        Vector3 diff = Tools.ZofOther(currentpos - moveTouchStart, 0);

        Direction moveDir = Tools.WhichDirIsVec2Going(diff.x, diff.y);
        float mag = diff.x;
        if (moveDir == Direction.Up || moveDir == Direction.Down)
        {
            mag = diff.y;
        }

        if (Mathf.Abs(mag) > Constants.GetControlFloat(ControlPrefs.TouchMoveThreshold))
        {
            scheme.AxisOneStick(moveDir);
        }
        else if (Mathf.Abs(mag) > Constants.GetControlFloat(ControlPrefs.TouchTurnThreshold))
        {
            scheme.SmallAxis(moveDir);
        }
        // The origin is dragged using the move threshold as its limit.
        DragOrigin(diff, Constants.GetControlFloat(ControlPrefs.TouchMoveThreshold));
    }

    Vector2 UpdateCurrentTouchFree(ControlScheme scheme)
    {
        if (activeMoveTouch.HasValue == false)
            return Vector2.zero;
        foreach (Touch t in Input.touches)
        {
            if (t.fingerId == activeMoveTouch.Value)
            {
                Vector3 currentpos = UICamera.Instance.Cam.ScreenToWorldPoint(t.position);
                return UpdateCurrentPosFree(currentpos);
            }
        }
        return Vector2.zero;
    }

    /// <summary>
    /// Returns the raw offset from the origin. It is computed before DragOrigin can move the
    /// origin, so a long drag reports its full length this frame.
    /// </summary>
    Vector2 UpdateCurrentPosFree(Vector3 currentpos)
    {
        Visuals.UpdateJoy(currentpos);
        Vector2 diff = Tools.ZofOther(currentpos - moveTouchStart, 0);
        DragOrigin(diff, Constants.GetControlFloat(ControlPrefs.FreeMaxMoveTouch));

        return diff;
    }

    /// <summary>
    /// Does nothing while the offset is shorter than maxmag; comparing squared lengths avoids a
    /// square root. For example, with maxmag 2 and offset (3, 0), 9 &gt;= 4, so the origin moves.
    /// </summary>
    public void DragOrigin(Vector2 diff, float maxmag)
    {
        float magsqr = Vector2.SqrMagnitude(diff);
        if (magsqr < maxmag * maxmag)
            return;
        Vector3 newpos = GetNewOriginPosNonOrtho(diff, maxmag, magsqr);

        newpos = DetermineNewPosBasedOnOriginMoveSpeed(newpos);
        moveTouchStart = newpos;
        Visuals.transform.position = newpos;
    }

    /// <summary>
    /// The new origin is the joystick centre's position minus 1.05 times maxmag along the drag
    /// direction. This leaves the finger slightly past the limit from the new origin. For example,
    /// centre (5, 0), direction (1, 0) and maxmag 2 give x = 5 - 2.1 = 2.9.
    /// </summary>
    private Vector3 GetNewOriginPosNonOrtho(Vector2 diff, float maxmag, float currentmagSquared)
    {
        float currentmag = Mathf.Sqrt(currentmagSquared);
        Vector2 norm = diff.normalized;
        return Tools.ZofOther(Visuals.JoyCentre.transform.position, Visuals.transform.position)
            - Tools.ZofOther((norm * maxmag) * 1.05f, Visuals.transform.position.z);
    }

    /// <summary>
    /// If the speed setting is at or above its max, the origin jumps straight to the new position.
    /// At or below its min, the visual stays where it is. Otherwise the origin moves toward the new
    /// position at Current units per second; for example, Current 4 at 60 fps moves about 0.067 per
    /// frame.
    /// </summary>
    private Vector3 DetermineNewPosBasedOnOriginMoveSpeed(Vector3 newpos)
    {
        if (Constants.ControlPrefFloats[ControlPrefs.InvisibleOriginDragSpeed].Current >= Constants.ControlPrefFloats[ControlPrefs.InvisibleOriginDragSpeed].Max)
            return newpos;


        if (Constants.ControlPrefFloats[ControlPrefs.InvisibleOriginDragSpeed].Current <= Constants.ControlPrefFloats[ControlPrefs.InvisibleOriginDragSpeed].Min)
            return Visuals.transform.position;


        return Vector3.MoveTowards(Visuals.transform.position, newpos, Constants.ControlPrefFloats[ControlPrefs.InvisibleOriginDragSpeed].Current * Time.deltaTime);
    }
}
