using System;
using System.Linq;
using UnityEngine;
using Pelrazo;

public static class TellPelraZoMatchOver
{
	/// <summary>
	/// Reports a platform match whose round ended with deadnum's death (or departure): every team
	/// but the dead player's wins.
	/// </summary>
	public static void TellPelraZoMatchIsOver(int deadnum, bool sendifNotHost){
		int loserteam = Refs.Ref.Players[deadnum].Pinfo.TeamNum;
		SendResults(team => team != loserteam, playa => {
			int score;
			Refs.Ref.GM._Match.Scores.TryGetValue(playa.Pinfo.TeamNum, out score);
			return score;
		}, sendifNotHost);
	}

	/// <summary>
	/// Each player that the platform's details name (the AI is none of them), with whether their
	/// team won and their score; nothing is sent outside a platform match.
	/// </summary>
	static void SendResults(Func<int, bool> teamWon, Func<Player, int> score, bool sendifNotHost){
		if(GJ_PelrazoSDK.GetMatchDetails() == null)
			return;
		GJ_MatchResults results = new GJ_MatchResults();
		foreach(Player playa in Refs.Ref.Players.Values){
			string id = playa.Pinfo.AI ? null : PlayerNumToPelrazoID(playa.Pinfo.PlayerNum);
			if(id == null)
				continue;
			results.PlayerResults.Add(new GJ_PlayerResult{ UniquePersistantID = id, Winner = teamWon(playa.Pinfo.TeamNum), Score = score(playa) });
		}
		GJ_PelrazoSDK.SendMatchResultsToPelrazo(results, null, sendifNotHost);
	}

	/// <summary>
	/// Matches on local versus remote only, so it returns the first SDK player with the same
	/// locality, or null.
	/// </summary>
	static string PlayerNumToPelrazoID(int playernum){
		foreach(GJ_Team teeem in GJ_PelrazoSDK.GetMatchDetails().Teams)
			foreach(GJ_Player playa in teeem.Players){
			// Compares to 0 where the next check uses LocalOrRemote.Remote; the enum value at 0 is
			// not shown.
			if(Refs.Ref.Players[playernum].Pinfo._LocalOrRemote == LocalOrRemote.Local && playa.IsLocalPlayer == true)
				return playa.UniquePersistantID;
			if(Refs.Ref.Players[playernum].Pinfo._LocalOrRemote == LocalOrRemote.Remote && playa.IsLocalPlayer == false)
				return playa.UniquePersistantID;
		}
		return null;
	}

	/// <summary>
	/// Reports a lobby round, which only the lobby's host calls: the winning team wins, and each
	/// player's score is the lobby's.
	/// </summary>
	public static void TellPelrazoLobbyMatchIsOver(){
		int? winteam = Refs.Ref.Teams.GetWinningTeam();
		SendResults(team => team == winteam, playa => MatchManager.PendingMatchData.Players.First(p => p.Num == playa.Pinfo.PlayerNum).Scr, true);
	}

}
