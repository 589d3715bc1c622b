using UnityEngine;
using System.Collections;

public class Move : MonoBehaviour {

    public Player _Player;

    [System.NonSerialized]
    public bool Moving; // Used for lerping movement.
    public Direction Facing;

    public bool Immobile; // Set by the overtime effects.
    public bool Rotating;

    public float haventMovedTime;
    private bool pendingTurn;
    private Direction pendingTurnDirection;

    public bool FirstFreeFrame { get; private set; } // useful to check for when its worth stopping/starting new sound effects and whatnot

    private void Update() {

        haventMovedTime += Time.deltaTime;

        if (FirstFreeFrame)
            FirstFreeFrame = false;
    }

    public void RemoteMove(Coord dest) {

        // The direction comes from the difference to the current cell, so remote moves are
        // expected to be one step away.
        Direction dir = DirectionTools.CoordToDir(dest - _Player._Block.Position);
        ActuallyMove(_Player._Block.Position, dest, dir);
    }

    public void RemoteTurn(Direction dir)
    {
        ActualTurn(dir, false);
    }

    /// <summary>
    /// Remote players only replay movement, so they never rebroadcast it and no echo loop forms.
    /// </summary>
    public void TellOtherPlayersIveMoved(Coord nowpos)
    {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote)
            return;

        if (MyGSManager.Instance != null)
            MyGSManager.Instance.IHaveMovedHere(nowpos);
    }

    void TellOtherPlayersIveTurned(Direction facing)
    {
        if (_Player.Pinfo._LocalOrRemote == LocalOrRemote.Remote)
            return;

        if (MyGSManager.Instance != null)
            MyGSManager.Instance.IHaveTurned(facing);
    }

    public void LocalTurn(Direction dir) {

        // no turning if we're facing that direction
        if (Facing == dir)
            return;

        ActualTurn(dir, true);
        TurnedWaitToMove(Constants.GetControlFloat(ControlPrefs.TurnTime));
    }

    public void LocalFreeTurn(Direction dir)
    {
        // no turning if we're facing that direction
        if (Facing == dir)
            return;

        ActualTurn(dir, true);
    }

    public void LocalMove(Direction dir) {

        if (Rotating)
        {
            // While rotating, direction input turns the held block instead of the player.
            RotateHeldBlock(dir);
        }
        else
        {
            ChangePosition(dir);
        }
    }
    void RotateHeldBlock(Direction dir)
    {
        TurnedWaitToMove(Constants.GetControlFloat(ControlPrefs.TurnTime));
        _Player._Build.RotateHeldBlock(dir);

        // Toggle uses this to rotate a few times until next place
        if (Constants.GetControlBool(ControlPrefs.QuickRotate))
            _Player._Build.Action();
    }
    public void ActualTurn(Direction dir, bool tellothers, bool dontactuallyturn = false)
    {
        if (Rotating)
        {
            RotateHeldBlock(dir);
            return;
        }

        // Both used when teching AND and when emote dancing - when emote dancing we can dance one way but still face a direction as usual
        if (dontactuallyturn)
            dir = Facing;

        if (dir != Facing)
        {
            if (GameRecorder.Recording)
                GameRecorder.RecordAction(new RecordedActionTurn(_Player.Pinfo.PlayerNum, dir));

            // let people know if we're about to turn, especially important if we're about to move while we turn, which we should do because its the same button
            if (tellothers)
                TellOtherPlayersIveTurned(dir);
        }
        // Facing is set after the change check, so the recording and message fire only on a real
        // turn.
        Facing = dir;

        _Player.Anim.Turn(Facing, dir, _Player._Build.AreYeHoldin());
        _Player._Build.PositionBuildZone(_Player._Block.Position, dir);
    }

    public void Initialise(LeftRight lr) {

        // Players start facing away from their side, e.g. a player on the left faces right.
        Facing = DirectionTools.Reverse(DirectionTools.LeftRightToDirection(lr)); 
    }

    void ChangePosition(Direction dir) {

        Coord currentpos = _Player._Block.Position;
        Coord candidatepos = currentpos + DirectionTools.DirToCoord(dir);

        // If immobile by overtime effects, we just get to turn the way we wanted to go
        if (Immobile)
        {
            ActualTurn(dir, true);
            return;
        }

        // The position to move to.
        if (CheckCollision(candidatepos, _Player.Pinfo.TeamNum))
            candidatepos = currentpos;

        ActuallyMove(currentpos, candidatepos, dir);
    }

    /// <summary>
    /// Returns true when the cell is blocked. Checks run from cheapest exclusion: map bounds, team
    /// exclude zones, then solid blocks.
    /// </summary>
    public static bool CheckCollision(Coord CandidatePosition, int teamnum) {

        // If outside all bounds then don't bother and we're done.
        if (!ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes(CandidatePosition))
            return true; 

        // Check if we're in any Excludezones for us
        if (ArenaRefs.Instance.ExZoneMan.AmIExcludedFromHere(CandidatePosition, teamnum))
            return true;

        // Check if there's a block where we want to go.
        if (Refs.Ref._SolidsGrid.IsSomethingHere(CandidatePosition))
            return true;

        // If all that stuff is false, we're free!
        return false;
    }

    void ActuallyMove(Coord current, Coord tohere, Direction dir)
    {
        bool domove = (current != tohere);

        // Store our new position in the grid.
        if (domove) {
            // The move record goes here so it happens BEFORE the turning
            if (GameRecorder.Recording)
                GameRecorder.RecordAction(new RecordedActionMove(_Player.Pinfo.PlayerNum, tohere));

            // Position must change before the grid update and the network message, since both read
            // it back.
            _Player._Block.Position = tohere;
            Refs.Ref._SolidsGrid.MoveFromHereToThere(current, _Player._Block.Position, _Player._Block);

            TellOtherPlayersIveMoved(_Player._Block.Position);
            haventMovedTime = 0f;
        }

        // Others are told about the turn only when no move happened, because the move message
        // already carries the change.
        ActualTurn(dir, !domove, Constants.GetControlBool(ControlPrefs.DontTurnOnMove));

        // Also means we can transition to the new sprite and animate it everything.
        if (domove)
            StartCoroutine(LerpPlayerChar(current, tohere, dir));
    }

    // This lerps the player between tile positions.
    IEnumerator LerpPlayerChar(Coord current, Coord tohere, Direction dir)
    {
        _Player.Anim.StartWalk(dir, _Player._Build.AreYeHoldin());
        Moving = true; // We need to know if we are here already so that we can't move here again.
        float nowtime = 0f;
        // MoveTime is read every frame, so changing it mid-step changes the lerp speed. The loop
        // overshoots past 1 and the final snap fixes the position.
        while (nowtime < Constants.GetControlFloat(ControlPrefs.MoveTime))
        {
            nowtime += Time.deltaTime;
            _Player.transform.position = Vector3.Lerp(current.ToVec3(), tohere.ToVec3(), nowtime / Constants.GetControlFloat(ControlPrefs.MoveTime));
            yield return null; // WAIT.
        }
        Moving = false;
        // Lasts exactly one frame, until the next Update clears it.
        FirstFreeFrame = true;
        _Player.transform.position = tohere.ToVec3();

        _Player.Anim.SetAnimator(Facing, _Player._Build.AreYeHoldin());
    }

    // blocks moving for a short time after turning, so we cant start moving again asap
    void TurnedWaitToMove(float time)
    {
        // Does nothing if already moving, so a turn never shortens or extends an existing lock.
        if (Moving)
            return;
        Moving = true;
        // Invoke looks up the method by name, so renaming CanMoveAgainAfterTurn breaks it
        // silently.
        this.Invoke("CanMoveAgainAfterTurn", time);
    }
    void CanMoveAgainAfterTurn()
    {
        Moving = false;
    }
}
