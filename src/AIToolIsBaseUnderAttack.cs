/*
 * Detects an enemy beam crossing this player's base column on rows 4 to 6, and picks a square on
 * that beam's row where a blocking block could go.
 */
using UnityEngine;

public static class AIToolIsBaseUnderAttack 
{
	static int[] BaseYPositions = new int[]{4,5,6};
	static int XposRight = 15;
	static int XposLeft = 1;


	public static Lazer GetEnemyLazerFiringOnMyBase(AIController controller)
	{
		int baseX = controller._Player.Pinfo.LeftOrRight == LeftRight.Right? XposRight: XposLeft;


		foreach(int n in BaseYPositions)
		{
			Lazer lazer = LazerGrid.Instance.GetEnemyBeamHere(new Coord(baseX, n), controller.PlayerNum);

			if(lazer != null)
			{
				return lazer; //DONE
			}
		}

		return null;
	}

	public static Coord DetermineDefenseBlockPos(Lazer EnemyLazerFiringOnMyBase, AIController controller, int spacing = 1)
	{
		// Shifts from the base column by spacing, toward lower x on the right side and higher x on
		// the left; e.g. right side, spacing 1, gives (14, beam row).
		return new Coord(controller._Player.Pinfo.LeftOrRight == LeftRight.Right? XposRight - spacing: XposLeft + spacing, EnemyLazerFiringOnMyBase.block.Position.y);
	}
}
