/*
 * Builds the local client's OldMatch from shared MatchData. Spectators are dropped, each remaining
 * player becomes a PlayerInfo seen from myplayernum's point of view, and a Random map is resolved
 * to the type stored in Rand.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MatchFromMatchData
{
		public static OldMatch GetMatch(MatchData data, int myplayernum)
		{
				OldMatch temp = new OldMatch(GetPlayerInfo(data, myplayernum, data), true);
				temp.Map = data.MapData.Copy();
				if (data.MapData.MapType == DefaultMapType.Random)
				{
						// MapType is set on the copy only, so data.MapData keeps Random.
						temp.Map.MapType = (DefaultMapType)data.MapData.Rand;
				}
				new UniqefyTeamColors(temp);
				if (MatchManager.Local)
				{
						temp.MatchType = SpecialMatchType.Local;
				}

				return temp;
		}
		static PlayerInfo[] GetPlayerInfo(MatchData data, int myplayernum, MatchData matchdata)
		{
				List<PlayerInfo> PlayersInfo = new List<PlayerInfo>();

				foreach(PlayerMatchData pdata in data.Players)
				{
						if(pdata.Spec == false)
						{
								PlayersInfo.Add(GetOnePlayerInfo(pdata, myplayernum, matchdata));
						}
				}
				return PlayersInfo.ToArray();
		}
		static PlayerInfo GetOnePlayerInfo(PlayerMatchData pdata, int myplayernum, MatchData matchdata)
		{
				// OnMirroredSide uses the stored side, while LeftOrRight is relative to the
				// viewer.
				return new PlayerInfo()
				{
						Name = pdata.Name,
						_LocalOrRemote = IsThisPlayerLocalOrRemote(pdata, myplayernum),
						LeftOrRight = IsThisPlayerLeftOrRight(pdata, myplayernum, matchdata),
						TeamNum = pdata.Team,
						HomeBaseID = pdata.MyBase,
						OnMyTeam = AreYouOnMyTeam(pdata, myplayernum, matchdata),
						PlayerNum = pdata.Num,
						Appearance = GetAppearance(pdata),
						SpawnPos = pdata.SpawnPos,
						OnMirroredSide = (pdata.LR == LeftRight.Right)
				};
		}
		static LocalOrRemote IsThisPlayerLocalOrRemote(PlayerMatchData pdata, int myplayernum)
		{
				// In a local match, all players count as local.
				if (MatchManager.Local)
				{
						return LocalOrRemote.Local;
				}
				if (pdata.Num == myplayernum)
				{
						return LocalOrRemote.Local;
				}
				return LocalOrRemote.Remote;
		}
		static LeftRight IsThisPlayerLeftOrRight(PlayerMatchData pdata, int myplayernum, MatchData matchdata)
		{ 
			if (MatchManager.AmISpectator())
			{
					return pdata.LR;
			}
				if (matchdata.GetPlayer(myplayernum).LR == pdata.LR)
				{
						return LeftRight.Left;
				}
				return LeftRight.Right;
		}
		static bool AreYouOnMyTeam(PlayerMatchData pdata, int myplayernum, MatchData matchdata)
		{
				// If myplayernum is not in the match, GetMyTeam gives 0, so players on team 0
				// count as teammates.
				if (pdata.Team == matchdata.GetMyTeam(myplayernum))
				{
						return true;
				}
				return false;
		}
		static PlayerAppearance GetAppearance(PlayerMatchData pdata)
		{
				return new PlayerAppearance()
				{
						Colour = pdata.Col,
						BodyNum = pdata.Bod,
						Skill = pdata.Skil
				};
		}
}
