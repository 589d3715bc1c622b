/*
 * Grid queries used with AI controllers. GetScanXPositions lists x columns across the combined map
 * volume in scan order. scanForLazersInThisLane classifies a lane's lasers or laser blocks as
 * friendly, enemy, both or none for a player, and GetLazersBehindMe uses that result before
 * walking along the lane.
 */
using UnityEngine;

public static class Scanner
{

    public static int[] GetScanXPositions(LeftRight startfromthisside, int trimOnBothSides)
    {
        // The range is inclusive after trimming: with XMin 0, XMax 16 and trim 2, Left gives 2
        // through 14 and Right gives 14 down to 2.
        int xmin = ArenaRefs.Instance._VolumesManager.GetMegaVolume().XMin + trimOnBothSides;
        int xmax = ArenaRefs.Instance._VolumesManager.GetMegaVolume().XMax - trimOnBothSides;

        if (startfromthisside == LeftRight.Left)
        {
            return CreateIntArray(xmin, xmax);
        }
        else
        {
            return CreateIntArray(xmax, xmin);

        }
    }

    static int[] CreateIntArray(int start, int end)
    {
        int[] intarray = new int[0];
        // Equal bounds take the else branch and give a single element.
        if (end > start)
        {


            intarray = new int[end - start + 1];
            for (int i = 0; i < intarray.Length; i++)
            {
                intarray[i] = start;
                start++;
            }
        }
        else
        {
            intarray = new int[start - end + 1];
            for (int i = 0; i < intarray.Length; i++)
            {
                intarray[i] = start;
                start--;
            }
        }
        return intarray;
    }

    public static LazerSituation scanForLazersInThisLane(int y, int playernum, bool scanBeams = true)
    {
        bool enemylazerthere = false;
        bool friendyLazerthere = false;

        if (scanBeams)
        {

            // Each entry sets its flag independently, so one laser of each owner reports both, and
            // an empty lane reports None.
            foreach (Lazer lazer in LazerGrid.Instance.Beamlanes[y])
            {
                if (lazer.block.PlayerNum == playernum)
                {
                    friendyLazerthere = true;

                }
                if (lazer.block.PlayerNum != playernum)
                {
                    enemylazerthere = true;
                }

            }
        }
        else
        {
            foreach (Block lazerblock in LazerGrid.Instance.LazerBlocklanes[y])
            {
                if (lazerblock.PlayerNum == playernum)
                {
                    friendyLazerthere = true;

                }
                if (lazerblock.PlayerNum != playernum)
                {
                    enemylazerthere = true;
                }
            }
        }
        if (friendyLazerthere && enemylazerthere) { return LazerSituation.both; }
        if (friendyLazerthere) { return LazerSituation.Friendly; }
        if (enemylazerthere) { return LazerSituation.Enemy; }
        return LazerSituation.None;
    }

    public static Block GetLazersBehindMe(Coord me, AIController controller)
    {
        LazerSituation situation = scanForLazersInThisLane(me.y, controller.PlayerNum, false);
        // With no friendly laser block in this lane the walk is skipped.
        if (situation == LazerSituation.None || situation == LazerSituation.Enemy)
        { return null; }
        Coord direction = DirectionTools.DirToCoord(DirectionTools.LeftRightToDirection(controller._Player.Pinfo.LeftOrRight));
        // The volume test runs before each step, so the starting cell is never examined and the
        // last cell examined can lie one past the volume edge.
        while (ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes(me))
        {
            me += direction;

            // Cells holding a player are passed over; the first solid cell without one ends the
            // walk with whatever GetMyLazerHere returns.
            if (Refs.Ref._SolidsGrid.IsSomethingHere(me) && !Refs.Ref._SolidsGrid.IsAnyPlayerHere(me))
            {
                return Refs.Ref._SolidsGrid.GetMyLazerHere(me, controller.PlayerNum);

            }
        }
        return null;
    }
}
