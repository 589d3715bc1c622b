/*
 * Chooses looping Spine animations for a character from her facing and whether she is holding.
 * Every public action goes through SetAnimator, which builds a name such as side_fire or
 * front_idle, switches track 0 only when the name changes, and flips the skeleton for left and
 * right. Initialise must be called first to supply the SkeletonAnimation.
 */
using UnityEngine;

public class LazerGrrlAnimator {

    Spine.Unity.SkeletonAnimation SkelAnimator;

    const string idle = "idle";
    const string holding = "fire";

    const string back = "back";
    const string front = "front";
    const string side = "side";

    public void Initialise(Spine.Unity.SkeletonAnimation skelanim)
    {
        SkelAnimator = skelanim;
    }

    public void Turn(Direction current, Direction to, bool holdin)
    {
        // Only the target direction is used; the current one has no effect.
        SetAnimator(to, holdin);
    }

    public void Grab(Direction dir, bool holdinafter = true){
        SetAnimator(dir, holdinafter);
    }


    public void UnGrab(Direction dir){
        SetAnimator(dir, false);
    }

    public void StartWalk(Direction dir, bool holdin){
        
    }

    public void SetAnimator(Direction dir, bool holdin)
    {
        string str = DirectionToString(dir) + HoldingToString(holdin);

        // Skipping an unchanged name keeps a looping animation from restarting on every call.
        if (SkelAnimator.AnimationName != str)
        {
            SkelAnimator.AnimationState.SetAnimation(0, str, true);
        }
        PointSpriteLeftRight(dir);
    }

    string HoldingToString(bool holdin)
    {
        string holdstr = "_";
        if (holdin)
        {
            holdstr += holding;
        }
        else
        {
            holdstr += idle;
        }
        return holdstr;
    }

    string DirectionToString(Direction dir)
    {
        switch (dir)
        {

            case Direction.Up:
                return back;
        
            case Direction.Left:
                return side;
            
            case Direction.Right:
                return side;
            case Direction.Down:
                return front;
            default:
                return front;
        }
    }

    public void PointSpriteLeftRight(Direction dir)
    {
        // Left and Right share the side animation and differ only by FlipX; Up and Down keep
        // whatever flip was last set.
        if (dir == Direction.Right)
        {
            SkelAnimator.Skeleton.FlipX = false;
        }
        if (dir == Direction.Left)
        {
            SkelAnimator.Skeleton.FlipX = true;
        }
    }


}
