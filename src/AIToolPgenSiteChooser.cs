/*
 * Picks a pgen site from a fixed desirability matrix, mirrored for left-side players, lowering
 * lanes that hold enemy lazers before taking the best free square.
 */
using UnityEngine;

public static class AIToolPgenSiteChooser 
{
	public static Coord IdentifyBestPgenSite(AIController controller)
	{
		PgenDesirabiltyMatrix matrix = new PgenDesirabiltyMatrix();

		if(controller._Player.Pinfo.LeftOrRight == LeftRight.Left)
		{
			matrix.SwapForLeftPlayer();
		}

		//LAZER LAYER CHECKING
		foreach(int nl in matrix.GetLanes())
		{
			LazerSituation lz;

			lz = Scanner.scanForLazersInThisLane(nl, controller.PlayerNum, true);
				
			if(lz== LazerSituation.Enemy || lz == LazerSituation.both)
			{
				matrix.SetLaneDesirability(nl, -20);
			}
			else
			{
				// Reached only when the first scan finds no enemy lazer, so each lane is lowered
				// at most once, by 20 or by 9.
				lz = Scanner.scanForLazersInThisLane(nl, controller.PlayerNum, false);

				if(lz== LazerSituation.Enemy || lz == LazerSituation.both)
				{
					matrix.SetLaneDesirability(nl, -9); 
				}
			}
		}

		return matrix.GetMostDesirable();
	}

}
