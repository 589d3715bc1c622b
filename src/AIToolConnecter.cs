using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// A-star wrapper that finds the cheapest block path from a square to a powered grid of this
/// player.
/// </summary>
public class AIToolConnecter 
{
	/// <summary>
	/// The A-star callbacks are instance methods, so they read the controller from here.
	/// </summary>
	private AIController controller; // I WOULDN'T NORMALLY STORE THIS EVERY TIME ROUND BUT PATHFINDING IS HARD TO SPLIT UP
	private bool suceeded;

	private EnergyBlock startblock;

	//THIS FINDS THE closest pgen to the given block. I usually save & pass round the path it finds
	public List<Coord> GetShortestConnectionPathToThis(AIController control, Coord thisblock)
	{
		controller = control;
		suceeded = false; // since it's an out var basically



		startblock = Refs.Ref._SolidsGrid.GetEnergyBlocksHere(thisblock, control.PlayerNum);


		// The goal coord is never reached; the search ends only through CustomSucessCheck, which
		// has no heuristic.
		List<Coord> path = AStarSearch.GetPathFromTo(thisblock, new Coord(1024,1024), GetNeighboursForAStar,GetHeuristic, CustomSucessCheck); 



		if(suceeded == true)
		{
			//++TIDY UP THE RESULTS++
			path.RemoveAt(path.Count-1); //clip ends off the path
			path.RemoveAt(0);


			//remove already conencted, using walls you already have connected to as path seeds
			for(int i = path.Count-1; i > -1; i--)
			{
				if(Refs.Ref._SolidsGrid.IsOneOfMyBlocksHere(path[i], controller.PlayerNum))
				{
					path.RemoveAt(i);
				}
			}



			return path;
		}
		else
		{
			return null;
		}

		
	}



	//CHECK FOR TARGET FUNC
	public static bool IsThisBlockConnected(Coord cord, AIController controller)
	{
		//NO BLOCK
		if(!Refs.Ref._SolidsGrid.IsOneOfMyBlocksHere(cord, controller.PlayerNum))
		{
			return false;
		}

		//NO ENERGYBLOCK
		Block blockHere = Refs.Ref._SolidsGrid.GetThingHere(cord, controller.PlayerNum);
		if(blockHere == null || blockHere.Energon == null || blockHere.Energon.EGridImIn == null)
		{
			return false;
		}

		//NO ENERGYGRID
		if(blockHere.Energon.EGridImIn.BankBlocks.Count <1)
		{
			return false;
		}







		return true;
	}

	/// <summary>
	/// Asks the grid whether it accepts a connection from the given neighbour square.
	/// </summary>
	public static bool CanIConnectToThisBlockFromHere(Coord existingBlockcord, Coord fromhere, int playernum)
	{
		//BLOCK CONTAINS ENERGON
		Block blok =  Refs.Ref._SolidsGrid.GetMyBlockHere(existingBlockcord, playernum);
		// Assumes a block of mine is at the coord; a null block would throw here.
		if(blok.Energon == null)
		{
			return false;
		}

		//GO. THIS CAN CONNECT TO THINGS IN WEIRD WAYS

		EnergyGrid grid = ((EnergyBlock)blok.Energon).EGridImIn;


		//IMIN A GRID
		if(grid == null)
		{
			return false;
		}

		//WILL IT CONNECT TO ME FROM THIS DIRECTION
		if(grid.ShouldIConnectInThisDirection(blok, fromhere) == false)
		{
			return false;
		}

		return true;
	}




	//NEIGBOURS FUNC Feeds you candidates forAstar paths
	public List<PositionAndCost>GetNeighboursForAStar(Coord position, Coord lastpos)
	{
		List<PositionAndCost> candidates = new List<PositionAndCost>();


		//GET ALL THE BLOCKS WE ARE ALREADY CONNECTED TO
		EnergyBlock energyBlock = Refs.Ref._SolidsGrid.GetEnergyBlocksHere(position, controller.PlayerNum);
		if(energyBlock != null)
		{
			if(energyBlock.EGridImIn != null)
			{
				foreach(Block blok in energyBlock.EGridImIn.Elements.Values)
				{
					candidates.Add(new PositionAndCost(blok.Position, 0));
				}
			}
		}




		//CANDIDATES
		foreach(Coord nu in position.VonNeumann())
		{
			//If there's enemy block continue
			if(controller.DoesThisSquareContainEnemyBlockOrIdleEnemy(nu))
			{
				continue;
			}

			//IF IT CONTAINS MY ENERGON
			if( Refs.Ref._SolidsGrid.GetEnergyBlocksHere(nu, controller.PlayerNum) != null)
			{

				//IF IT CAN NOT CONNECT TO ME FROM HERE, SKIP IT
				if(CanIConnectToThisBlockFromHere(nu, position, controller.PlayerNum) == false)
				{
					ConnectionVisualiserGrid.Instance.SetOne(nu, Color.magenta);
					continue;
				}
			}
			// Empty squares and my connectable blocks cost one step.
			candidates.Add(new PositionAndCost(nu, 1));


		}


		return candidates;
	}

	/// <summary>
	/// Always zero, which makes the search a uniform-cost search.
	/// </summary>
	public float GetHeuristic(Coord pos, Coord goal)
	{
		//NO HEURISTIC YOU NEED TO KEEP LOOKING FOR PASSIBLE GRIDS ARROUND IT UNTIL YOUR MANNHATTAN DISTANCE = 0

		return 0;
	}


	/// <summary>
	/// Success needs a powered block reachable from the node it was entered from.
	/// </summary>
	public bool CustomSucessCheck(AStarNode nodeBeingConsidered)
	{
		//IS IT CONNECTED TO ENERGON GRID
		if(IsThisBlockConnected(nodeBeingConsidered.position, controller) == false)
		{
			return false;
		}



		//GET WHERE YOU ARE IN RELATION TO IT
		if(CanIConnectToThisBlockFromHere(nodeBeingConsidered.position, nodeBeingConsidered.whereIcamefrom[nodeBeingConsidered.whereIcamefrom.Count-1], controller.PlayerNum) == false)
		{
			return false;
		}







		//YES
		suceeded = true;
		return true;


	}
}
