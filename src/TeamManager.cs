/*
 * Team holds one side's players keyed by player number, together with its palette colour and side,
 * and gives each joining player a body index from a refillable bag. TeamsManager holds every team
 * by number, creates teams on demand from a player's info or from a fake map colour, and answers
 * lookups that return 0 or false for unknown or empty teams. Winning is decided from AreWeAllDead.
 * PlayerDied passes the team to ExclusionZonesManager and SplodeAllTeamsStuff once its last member
 * is dead.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public enum TeamColours{none=0,Free = 1,White,Black,Gold,Silver,Grey,Amber,Midnight,Cyan,Teal,Green,Blue,Purple,Magenta,Red,Rose}

public class Team
{
	public int TeamNum;
	public Dictionary<int,Player> Members= new Dictionary<int, Player>();
	public int Color;
	public LeftRight LeftOrRight;

	/// <summary>
	/// Starts at -1 so the first FillBag sets it to 0. It counts refills and is copied to
	/// ColorOffset, so players who join after the bag empties get a higher offset.
	/// </summary>
	int bodyIterationsDoneSoFar =-1;

	List<int> AvailableBodyIndices = new List<int>(); 
	/// <summary>
	/// Refills the bag with indices 0 to n-1, where n is the number of Characters values. For
	/// example, 5 characters give [0,1,2,3,4].
	/// </summary>
	void FillBag(){
		AvailableBodyIndices.Clear();
		var characters = System.Enum.GetValues(typeof(Characters));
		for (int i =0; i< characters.Length; i++) {
			AvailableBodyIndices.Add(i);
		}
		bodyIterationsDoneSoFar++;
	}

	/// <summary>
	/// Keeps the player's BodyNum if it is still in the bag, and otherwise gives the lowest
	/// remaining index. For example, with the bag [0,1,2], a player asking for 1 keeps 1 and leaves
	/// [0,2]. The next player asking for 1 gets 0, leaving [2].
	/// </summary>
	void SetAppearanceInTeam(Player playa){
		// The refill happens before taking an index, so AvailableBodyIndices[0] always exists
		// below.
		if(AvailableBodyIndices.Count <1)
			FillBag();
		playa.Pinfo.Appearance.Colour = Color;
		playa.Pinfo.Appearance.ColorOffset = bodyIterationsDoneSoFar;

		if(AvailableBodyIndices.Contains(playa.Pinfo.Appearance.BodyNum)){
			AvailableBodyIndices.Remove(playa.Pinfo.Appearance.BodyNum);
		}
		else{
			playa.Pinfo.Appearance.BodyNum = AvailableBodyIndices[0];
			AvailableBodyIndices.RemoveAt(0);
		}
	}

	public Player GetFirstMember(){
		// Follows dictionary order, and First throws on an empty team. The TeamsManager callers
		// check the member count first.
		return Members.Values.First();
	}

	public void AddNewMember(Player playa){
		// A duplicate add is ignored, so the player's appearance is not assigned a second time.
		if(Members.ContainsKey(playa.Pinfo.PlayerNum))
			return;
		Members[playa.Pinfo.PlayerNum] = playa;
		SetAppearanceInTeam(playa);
	}

	public bool AreWeAllDead(){
		// Neutral and target-dummy teams always count as dead, so they never keep a match going. A
		// team with no members also counts as dead.
		if(TeamNum == PlayernumDecider.NeutralsTeamNum || TeamNum == PlayernumDecider.TargetDummyTeamNum)
			return true;
		foreach(Player p in Members.Values)
			if(p.IAmDead == false)
				return false;
		return true;
	}
}
public class TeamsManager
{
	public Dictionary<int,Team> Teams = new Dictionary<int, Team>();

	public void AddNeutralTeams(){
		Teams[PlayernumDecider.NeutralsTeamNum] = new Team{ TeamNum = PlayernumDecider.NeutralsTeamNum,  Color =  Constants.NeutralPlayerColorPaletteIndex};
		// The target-dummy team uses its own team number as its palette index.
		Teams[PlayernumDecider.TargetDummyTeamNum] = new Team{ TeamNum = PlayernumDecider.TargetDummyTeamNum,  Color =  PlayernumDecider.TargetDummyTeamNum};
	}

	public ColourPalette GetTeamColour(int teamnum){
		if(teamnum == PlayernumDecider.NeutralsTeamNum)
			return Refs.Ref._playerColours.GetPalette(Constants.NeutralPlayerColorPaletteIndex);
		return Refs.Ref._playerColours.GetPalette(Teams[teamnum].Color);
	}

	/// <summary>
	/// Returns 0 for an unknown team or one with no members.
	/// </summary>
	public int GetFirstPlayerNumFromThisTeam(int team){
		if(! Teams.ContainsKey(team))
			return 0;
		if(Teams[team].Members.Values.Count <1)
			return 0;
		return Teams[team].GetFirstMember().Pinfo.PlayerNum;
	}

	/// <summary>
	/// Indexes Teams directly, so an unknown team number throws.
	/// </summary>
	public void AllThisTeamsBasesAreDead(int team){
		foreach(Player p in Teams[team].Members.Values)
			p.Died();
	}

	public bool IsThisTeamRemote(int team){
		if(! Teams.ContainsKey(team))
			return false;
		if(Teams[team].Members.Values.Count <1)
			return false;
		return Teams[team].GetFirstMember().Pinfo._LocalOrRemote == LocalOrRemote.Remote;
	}


	public void CreateTeamIfNotAlreadyCreated(int teamnum){
		if(! Teams.ContainsKey(teamnum))
			Teams[teamnum] = new Team{ TeamNum = teamnum,  Color =  MapMakerBase.GetFakeTeamColor(teamnum)};
	}


	/// <summary>
	/// The first player added to a team sets the team's side and colour.
	/// </summary>
	public void TeamMemberAdded(Player playa){
			if(! Teams.ContainsKey(playa.Pinfo.TeamNum))
			NewTeam(playa);
			Teams[playa.Pinfo.TeamNum].AddNewMember(playa);
	}

	/// <summary>
	/// If every team is dead, the result comes from IsMapTestOver. Otherwise dead teams are
	/// removed, and a single survivor wins. For example, with teams {1,2,neutral} and team 2 dead,
	/// only [1] is left, so the result is 1. Two or more survivors give null.
	/// </summary>
	public int? GetWinningTeam(){
		int? mapTestOver = IsMapTestOver();
		if(mapTestOver != null)
			return mapTestOver;

		List<int> allpossibles = Teams.Keys.ToList();
		foreach(Team t in Teams.Values)
			if(t.AreWeAllDead())
				allpossibles.Remove(t.TeamNum);

		if(allpossibles.Count == 1)
			return allpossibles[0];
		return null;
	}
	/// <summary>
	/// When no team is alive, including when only neutral or dummy teams exist, returns the first
	/// key in dictionary order, or 0 if there are no teams. Otherwise returns null.
	/// </summary>
	int? IsMapTestOver(){
		bool AreTheyAllDead = true;
		foreach(Team t in Teams.Values)
			if(t.AreWeAllDead()==false)
				AreTheyAllDead =false;
		if(AreTheyAllDead){
			if(Teams.Count > 0)
				return  Teams.Keys.ToArray()[0];
			else
				return 0;
		}
		return null;
	}

	void NewTeam(Player playa){
		Teams[playa.Pinfo.TeamNum] = new Team {TeamNum = playa.Pinfo.TeamNum,LeftOrRight = playa.Pinfo.LeftOrRight, Color =playa.Pinfo.Appearance.Colour};
	}


	/// <summary>
	/// Called on each death, but the team cleanup runs only when the player's whole team is dead.
	/// </summary>
	public void PlayerDied(Player playa){
		if(playa._Team.AreWeAllDead())
			TeamDead(playa._Team);
	}
	void TeamDead(Team team){
		ExclusionZonesManager.TeamDied(team);
		SplodeAllTeamsStuff.TeamDied(team);
	}
}
