/*
 * Keeps each team's list of player numbers and one EnergyGrids component per team, added to this
 * GameObject and reached by team number. AddTeamMembers builds the lists from player infos and
 * then gives every known team a grid. CreateEnergyGridAndTeamForBaseOrBlocks does the same for a
 * team that only owns bases or blocks, and also registers that team with Refs.Ref.Teams.
 * InitialiseAllStartingBlocks depends on that order, because it reads the team's colour and side
 * right after the call.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeamInfrastructureManager : MonoBehaviour
{
	/// <summary>
	/// Player numbers are kept in the order they were added, so the first one is the team captain.
	/// </summary>
	public Dictionary<int,List<int>> TeamMembers = new Dictionary<int,List<int>>();//teamnum,members
	public Dictionary<int,EnergyGrids> EnergyGrids = new Dictionary<int, EnergyGrids>();
	public List<Block> PrePlacedBlocks = new List<Block>();

	public void AddTeamMembers(PlayerInfo[] pinfos){
		foreach(PlayerInfo pi in pinfos){
			if(! TeamMembers.ContainsKey(pi.TeamNum))
				TeamMembers[pi.TeamNum] = new List<int>();
			if(! TeamMembers[pi.TeamNum].Contains(pi.PlayerNum))
				TeamMembers[pi.TeamNum].Add(pi.PlayerNum);
		}
		// This assigns without checking, unlike CreateEnergyGridAndTeamForBaseOrBlocks, so every
		// call gives every known team a new grid component.
		foreach(int teamnum in TeamMembers.Keys)
			EnergyGrids[teamnum] = gameObject.AddComponent<EnergyGrids>();
	}

	public bool ShouldIBeMadeNeutral(int team){
		// Returns true only for team numbers below the neutrals team that have no list or an empty
		// one. The neutrals team, and any number above it, is never made neutral.
		if(team <PlayernumDecider.NeutralsTeamNum && AreThereAnyTeamMembersOnMyTeam(team) == false)
			return true;
		return false;
	}

	bool AreThereAnyTeamMembersOnMyTeam(int team){
		if(! TeamMembers.ContainsKey(team))
			return false;
		return TeamMembers[team].Count >0;
	}


	public EnergyGrids GetMyEnergyGrid(int playernum){
		return GetMyTeamsEnergyGrid(Refs.Ref.Players[playernum].Pinfo.TeamNum);
	}

	/// <summary>
	/// Returns null when no grid was created for the team.
	/// </summary>
	public EnergyGrids GetMyTeamsEnergyGrid(int teamnum){
		if(! EnergyGrids.ContainsKey(teamnum))
			return null;
		return EnergyGrids[teamnum];
	}

	public int GetPlayerNumFromTeamNum(int teamnum){
		// Numbers above 999 are returned unchanged as player numbers. For example, 1003 gives
		// 1003, while team 2 with members [5,7] gives its captain, 5.
		if(teamnum > 999)
			return teamnum;
		return GetTeamCaptain(teamnum);
	}

	/// <summary>
	/// Returns the first listed member, or NeutralPlayerNum for an unknown team. A team that is
	/// listed but empty would make the [0] index throw.
	/// </summary>
	int GetTeamCaptain(int teamnum){
		if(TeamMembers.ContainsKey(teamnum))
			return TeamMembers[teamnum][0];
		return Constants.NeutralPlayerNum;
	}
		

	/// <summary>
	/// Can be called many times safely: an existing grid is kept, and the team is only created if
	/// missing.
	/// </summary>
	public void CreateEnergyGridAndTeamForBaseOrBlocks(int teamnum){
		if(! EnergyGrids.ContainsKey(teamnum))
			EnergyGrids[teamnum] = gameObject.AddComponent<EnergyGrids>();
		Refs.Ref.Teams.CreateTeamIfNotAlreadyCreated(teamnum);
	}





	public void InitialiseAllStartingBlocks(){
		foreach (Block b in PrePlacedBlocks) {
			CreateEnergyGridAndTeamForBaseOrBlocks(b.TeamNum);
			b.SpawnArt(b.WhatAmI);
			// The Teams entry exists here because the call above created it if it was missing.
			b.Tint( Refs.Ref.Teams.Teams[b.TeamNum].Color);
			if(b.WhatAmI == Things.IndieShop)
				b._Shop.CreateIndieHoles();
			// The default facing is the opposite of the team's side, and it is used only when the
			// block has no FacingData.
			Direction defaultdir = DirectionTools.LeftRightToDirection( DirectionTools.Reverse( Refs.Ref.Teams.Teams[b.TeamNum].LeftOrRight));
			b.SetFacing( (b.FacingData == null ? defaultdir : (Direction) b.FacingData ) );
			// The block is enabled and tinted before Init runs. For an IndieShop, the holes are
			// created before Init and SetupIndependant runs after it.
			b.enabled= true;
			b.Init();
			if(b.WhatAmI == Things.IndieShop)
				b._Shop.SetupIndependant();
		}
	}
}
