using UnityEngine;

/// <summary>
/// Gives the pathfinder a cost for squares holding another player.
/// </summary>
public class OtherPlayerTraversalCostCalc : MonoBehaviour 
{
	public AIController Controller;

	void Start () 
	{
		Controller = GetComponent<AIController>();
		// Registers itself so the controller can reach it.
		Controller._OtherPlayerTraversalCostCalc = this;
	}

	public float? GetOtherPlayerTraversalCost(Coord cord)
	{

		int? otherplayernum = Refs.Ref._SolidsGrid.GetOtherPlayerHere(cord, Controller.PlayerNum);

		if(otherplayernum == null) //if other player not there, return 1
		{
			return 1f;
		}

		//ELSE GET OTHER PLAYERS FAKE MOVE COST
		return GetOtherPlayerTraversalCost(otherplayernum??0);

	}

	public float? GetOtherPlayerTraversalCost(int playernum)
	{
		// Over 6 seconds idle returns null, which treats the player as a fixed obstacle.
		if(Refs.Ref.Players[playernum]._Move.haventMovedTime > Constants.TraversalCostEnemyPlayerMaxTime)
		{
			return null;
		}
		else
		{
			// Cost grows linearly from 1 to 20 over 6 seconds idle, e.g. 3 seconds gives 10.5 when
			// the timer is a float.
			return Mathf.Lerp(Constants.TraversalCostEnemyPlayerMin, Constants.TraversalCostEnemyPlayerMax, Refs.Ref.Players[playernum]._Move.haventMovedTime/Constants.TraversalCostEnemyPlayerMaxTime); //set pathfinding for if 
			//you're getting on for ages to reflect that maybe they plan to move and you should avoid blowing them up
		}
	}
    
}
