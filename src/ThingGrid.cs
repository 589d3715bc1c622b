/*
 * Keeps a sparse map from grid coordinates to the blocks occupying them; a cell can hold several
 * entries, such as players, pipes and ordinary blocks. Queries filter a cell's list by owner
 * player number, team number or kind, and most return the first match in list order. BuildHere and
 * RemoveHere keep the dictionary consistent and notify the lazer combiner and, optionally, the
 * lazer grid; MoveFromHereToThere chains the two. Remote-event methods act on blocks owned by
 * remote players, and CheckForStacking destroys a cell's contents when more than one solid block
 * ends up in it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThingGrid
{
	/// <summary>
	/// A list is created only just before a block is added, and RemoveHere drops a key once its
	/// list empties, so an absent key means an empty cell.
	/// </summary>
	private Dictionary<Coord,List<Block>> TheThings = new Dictionary<Coord,List<Block>>();

	#region Get Stuff...
	public List<Block> GetAll()
	{
		List<Block> ret = new List<Block>();
		foreach (List<Block> blocks in TheThings.Values)
		{
			ret.AddRange(blocks);
		}
		return ret;
	}
	public Block GetThingHere(Coord here)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}

		// Returns whichever entry was added first, which may be a player rather than a solid
		// block.
		return TheThings[here][0];
	}

	public Block GetThingHere(Coord here, int playernum)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}

		foreach (Block block in TheThings[here])
		{
			if (block.PlayerNum == playernum)
			{
				return block;
			}
		}

		return null;
	}

	public Block GetTeamThingHere(Coord here, int teamnum)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}
		
		foreach (Block block in TheThings[here])
		{
			if (block.TeamNum == teamnum)
			{
				return block;
			}
		}
		
		return null;
	}

	/// <summary>
	/// Neutral means a PlayerNum above 999; unlike the other lookups, this one keeps scanning and
	/// returns the last such entry.
	/// </summary>
	private Block GetNeutralBlockHere(Coord here)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}

		Block ret = null;

		foreach (Block block in TheThings[here])
		{
			if (block.PlayerNum > 999)
			{
				ret = block;
			}
		}

		return ret;
	}

	public EnergyBlock GetEnergyBlocksHere(Coord here, int playernum)
	{
		if (!IsOneOfMyBlocksHere(here, playernum))
		{ return null; }
		return GetThingHere(here, playernum).Energon;
	}

	public Block GetMyLazerHere(Coord here, int playernum)
	{
		Block block = GetThingHere(here, playernum);
		if (block == null)
		{
			return null;
		}
		if (block.WhatAmI != Things.Lazer)
		{
			return null;
		}
		return block;
	}
	
	
	/// <summary>
	/// Returns the player number of the first player entry that is not myplayernum, or null when
	/// there is none.
	/// </summary>
	public int? GetOtherPlayerHere(Coord here, int myplayernum)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}

		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI == Things.Player)
			{
				if (block.PlayerNum != myplayernum)
				{
					return block.PlayerNum;
				}
			}
		}

		return null;
	}

	public Block GetMyBlockHere(Coord here, int playernum)
	{
		if (!IsOneOfMyBlocksHere(here, playernum))
		{ return null; }
		return GetThingHere(here, playernum);
	}

	public Block GetMyTeamsBlockHere(Coord here, int playernum)
	{
		int teamnum = Refs.Ref.Players[playernum]._Team.TeamNum;
		if (!IsOneOfMyTeamsBlocksHere(here, teamnum))
		{ return null; }
		return GetTeamThingHere(here, teamnum);
	}

	/// <summary>
	/// Compares player numbers only, not teams, and skips player entries.
	/// </summary>
	public Block GetEnemyBlockHere(Coord here, int playernum)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}
		
		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				if (block.PlayerNum != playernum)
				{
					return block;
				}
			}
		}
		
		return null;
	}
	#endregion

	public bool IsSomethingHere(Coord here)
	{
		return ((TheThings.ContainsKey(here))
		        && (TheThings[here] != null)
		        && (TheThings[here].Count > 0));
	}

	public bool IsAnyBlockHere(Coord here)
	{
		if (!IsSomethingHere(here))
		{
			return false;
		}
		
		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// True when the cell is occupied and holds no player other than playernum; a cell holding an
	/// enemy player returns false even if blocks are there too.
	/// </summary>
	public bool IsSomethingHereOtherThanEnemy(Coord here, int playernum)
	{
		if (IsSomethingHere(here))
		{
			if (!IsEnemyPlayerHere(here, playernum))
			{
				return true;
			}
		}
		return false;
	}

	public bool IsOneOfMyTeamsBlocksHere(Coord here, int teamnum)
	{
		if (!IsSomethingHere(here))
		{
			return false;
		}

		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				if (block.TeamNum == teamnum)
				{
					return true;
				}
			}
		}

		return false;
	}

	public bool IsOneOfMyBlocksHere(Coord here, int playernum)
	{
		if (!IsSomethingHere(here))
		{
			return false;
		}
		
		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				if (block.PlayerNum == playernum)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	public bool IsEnemyBlockHere(Coord here, int playernum)
	{
		if (!IsSomethingHere(here))
		{
			return false;
		}
		
		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				if (block.PlayerNum != playernum)
				{
					return true;
				}
			}
		}
		
		return false;
	}

	public bool IsEnemyPlayerHere(Coord here, int playernum)
	{
		if (IsSomethingHere(here))
		{
			foreach (Block block in TheThings[here])
			{
				if (block.WhatAmI == Things.Player)
				{
					if (block.PlayerNum != playernum)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	public bool IsAnyPlayerHere(Coord here)
	{
		if (IsSomethingHere(here))
		{
			foreach (Block block in TheThings[here])
			{
				if (block.WhatAmI == Things.Player)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// A uni-pipe is never stored. A local block is refused on an occupied cell unless it is a
	/// pipe, while a remote player's block is always added, so remote placements can stack. A block
	/// already in the cell is not added twice.
	/// </summary>
	public void BuildHere(Coord here, Block block, bool changelazer = true)
	{
		if (block.AmIUniPipe())
			return;

		if (!IsRemote(block))
		if (IsSomethingHere(here))
		if (!block.AmIPipe())
		{
			return;
		}

		if (TheThings.ContainsKey(here))
		if (TheThings[here].Contains(block))
		{ return; }
		
		if (!TheThings.ContainsKey(here) || TheThings[here] == null)
		{
			TheThings[here] = new List<Block>();
		}

		TheThings[here].Add(block);

		if (block.WhatAmI == Things.Lazer)
		{
			LazerCombiner.LazerPlaced(block);
		}

		// Passing false skips the lazer grid refresh; MoveFromHereToThere does this on removal so
		// the refresh happens once, from BuildHere.
		if (changelazer)
		if (LazerGrid.Instance != null)
		LazerGrid.Instance.Changed();
	}


	public void CheckForStacking(Coord here)
	{
		if (!Constants.BlockStacksExsplode)
		{ return; }

		if (!IsSomethingHere(here))
		{
			return;
		}

		if (MatchManager.AmISpectator())
		{ return; }

		int total = 0;
		// Counts non-null entries that are neither players nor pipe segments. For example, a wall
		// with a pipe segment and a player gives 1 and nothing happens, while a wall with a lazer
		// gives 2 and the cell explodes.
		for (int i = TheThings[here].Count - 1; i > -1; i--)
		{
			if (TheThings[here][i] != null)
			if (TheThings[here][i].WhatAmI != Things.Player)
			if (TheThings[here][i].WhatAmI != Things.PipeSegment)
			{
				total ++;
			}
		}

		if (total > 1)
		{
			MyGSManager.Instance.StackSploded(here);
			StackSplode(here);
		}
	}

	/// <summary>
	/// Calls ActualSplode on every non-player entry, walking from the end so indices stay valid if
	/// an entry leaves the list during the loop.
	/// </summary>
	public void StackSplode(Coord here)
	{
		if (!IsSomethingHere(here))
		{
			return;
		}

		for (int i = TheThings[here].Count - 1; i > -1; i--)
		{
			if (TheThings[here][i] != null)
			if (TheThings[here][i].WhatAmI != Things.Player)
			{
				TheThings[here][i].ActualSplode();
			}
		}
	}

	public void RemoveHere(Coord here, Block me, bool changelazer = true)
	{
		if (!IsSomethingHere(here))
		{
			return;
		}
		
		if (!TheThings[here].Contains(me))
		{ return; }

		TheThings[here].Remove(me);
		// Dropping the key once the list is empty keeps IsSomethingHere and ContainsKeyandNotNull
		// false for that cell.
		if (TheThings[here].Count < 1)
		{
			TheThings.Remove(here);
		}

		if (me.WhatAmI == Things.Lazer)
		{
			LazerCombiner.LazerRemoved(me);
		}

		if (changelazer)
		if (LazerGrid.Instance != null)
		LazerGrid.Instance.Changed();
	}

	public void MoveFromHereToThere(Coord here, Coord there, Block me)
	{
		RemoveHere(here, me, false);
		BuildHere(there, me);
	}
	
	/// <summary>
	/// Prefers the sender's own block if its owner is remote, then falls back to a neutral block;
	/// blocks flagged CannotDestroy are left alone.
	/// </summary>
	public void RemoteSplodeHere(Coord here, int sender)
	{
		Block block = GetRemoteBlockHere(here, sender);
		if (block == null)
		{
			block = GetNeutralBlockHere(here);
		}
		if (block == null)
		{
			return;
		}
		if (block.CannotDestroy)
		{ return; }
		block.ActualSplode();
	}

	public void RemoteLazerOnHere(Coord here, int sender)
	{
		Block block = GetRemoteLazerHere(here, sender);
		if (block == null)
		{
			return;
		}
		block.Energon.RemoteBallArrived();
	}
	
	public void RemoteLazerOffHere(Coord here, int sender)
	{
		Block block = GetRemoteLazerHere(here, sender);
		if (block == null)
		{
			return;
		}
		((Lazer)block.Energon).StopLazing(false);
	}

	/// <summary>
	/// Destroys the game objects of every non-player entry whose team matches the sender's team,
	/// looping from the end of the list.
	/// </summary>
	public void RemotePickUp(Coord here, int sender)
	{
		if (!IsSomethingHere(here))
		{
			return;
		}
		
		for (int i = TheThings[here].Count - 1; i > -1 ; i--)
		{
			Block block = TheThings[here][i];
			if (block.TeamNum == TeamNumFromPlayerNum(sender))
			if (block.WhatAmI != Things.Player)
			if (block != null)
			{
				MonoBehaviour.Destroy(block.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Takes the last non-player entry owned by sender and returns it only if that owner is a
	/// remote player.
	/// </summary>
	private Block GetRemoteBlockHere(Coord here, int sender)
	{
		if (!IsSomethingHere(here))
		{
			return null;
		}

		Block ret = null;

		foreach (Block block in TheThings[here])
		{
			if (block.WhatAmI != Things.Player)
			{
				if (block.PlayerNum == sender)
				{
					ret = block;
				}
			}
		}

		if (ret == null)
		{
			return null;
		}
		if (!IsRemote(ret))
		{
			return null;
		}
		return ret;
	}


	private Block GetRemoteLazerHere(Coord here, int sender)
	{
		Block ret = GetRemoteBlockHere(here, sender);
		if (ret == null)
		{
			return null;
		}
		if (ret.Energon == null)
		{ return null; }
		if (ret.WhatAmI != Things.Lazer)
		{
			return null;
		}
		return ret;
	}

	/// <summary>
	/// An unknown player number maps to team 0.
	/// </summary>
	private int TeamNumFromPlayerNum(int playernum)
	{
		if (!Refs.Ref.Players.ContainsKey(playernum))
		{ return 0; }
		return Refs.Ref.Players[playernum].Pinfo.TeamNum;
	}

	/// <summary>
	/// True only when the owner is in the player table and marked Remote; a block whose owner is
	/// missing counts as local.
	/// </summary>
	public bool IsRemote(Block blok)
	{
		if (Refs.Ref.Players.ContainsKey(blok.PlayerNum))
		if (Refs.Ref.Players[blok.PlayerNum].Pinfo._LocalOrRemote == LocalOrRemote.Remote)
		{
			return true;
		}

		return false; 
	}

	public bool ContainsKeyandNotNull(Coord here)
	{
		if (!TheThings.ContainsKey(here))
		{ return false; }
		if (TheThings[here] == null)
		{ return false; }

		return true;
	}
}
