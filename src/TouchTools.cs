using UnityEngine;

public static class TouchTools
{
    /// <summary>
    /// Checks to see if any fresh presses have happened on the right hand side of the
    /// screen
    /// </summary>
    public static bool HaveTheyTappedRightHandSide()
    {
        {
            foreach (Touch t in Input.touches)
            {
                // Only the first touch that began this frame is considered; a left-side one
                // returns false even if a later touch began on the right.
                if (t.phase == TouchPhase.Began)
                {
                    bool touchisonleftorright = isThisOnLeftOrRight(t.position) == Direction.Right;
                    if (touchisonleftorright) { SpawnTapFeedbackHere(t.position); }
                    return touchisonleftorright;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Determines if a given screen pixel position is on the right or left of the screen
    /// </summary>
    public static Direction isThisOnLeftOrRight(Vector2 pixelpos)
    {
        // Integer halving: on a 1081 pixel wide screen, x of 541 counts as Right and 540 as Left.
        if (pixelpos.x > Screen.width / 2)
        {
            return Direction.Right;
        }
        return Direction.Left;
    }

    /// <summary>
    /// Spawns a tap feedback thingy that fades out. Would be called on UI button taps
    /// </summary>
    public static void SpawnTapFeedbackHere(Vector2 touchpos)
    {
        TapFeedBackCanvas.ShowFeedBack(touchpos);
    }
}
