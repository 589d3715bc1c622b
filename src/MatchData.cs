/*
 * Holds the serializable lobby state of a match: one PlayerMatchData per participant, the chosen
 * map, and the host number. Fields marked NonSerialized are left out of Unity serialization.
 * Players are looked up by Num, and AddPlayer keeps Num unique.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PlayerMatchData
{
		public bool Host;
		public int Num;
		public int Team;
		public string Name;
		public int Col;
		public int Bod;
		public int Skil;
		public bool Spec;
		public bool Rdy;
		public LeftRight LR;
		public int MyBase;
		public int Scr;
		public string gjID;
		[NonSerialized]
		public bool winner;

		public Coord SpawnPos = Coord.Null;
		public static PlayerMatchData GetMyMatchData()
		{
				return new PlayerMatchData() { Host = MatchManager.IAmHost, Num = MyGSManager.WhatsMyPeerID(), Name = MyGSManager.Instance.MyDisplayName, Col = Refs.Ref.LocalAppearance.Colour, Bod = Refs.Ref.LocalAppearance.BodyNum, Skil = Refs.Ref.LocalAppearance.Skill, Rdy = false, gjID = PelrazoNameResolver.GetMyPelrazoID() };
		}
}


[System.Serializable]
public class MatchMapData
{
		public DefaultMapType MapType;
		public int Rand;
		public MapData MapData = new MapData();
		/// <summary>
		/// Shallow copy: the new MatchMapData shares this MapData object, so changes to the map's
		/// contents show in both.
		/// </summary>
		public MatchMapData Copy()
		{
				return new MatchMapData()
				{
						MapType = this.MapType,
						MapData = this.MapData,
						Rand = this.Rand,
				};
		}
}

[System.Serializable]
public class MatchData
{
	[NonSerialized]
	public bool InProgress;
	[NonSerialized]
	public Dictionary<int,int> Scores;
	public int HostNum = 0;
	public MatchMapData MapData = new MatchMapData();
	public List<PlayerMatchData> Players = new List<PlayerMatchData>();
	public PlayerMatchData GetPlayer(int playernum)
	{
		foreach(PlayerMatchData data in Players)
		{
			if (playernum == data.Num)
			{
				return data;
			}
		}
		return null;
	}
	public int GetMyTeam(int myplayernum)
	{
		foreach(PlayerMatchData data in Players)
		{
			if (data.Num == myplayernum )
			{
				return data.Team;
			}
		}
		// Returns team 0 when no player has that number.
		return 0;
	}
	public void AddPlayer(PlayerMatchData pdata)
		{
				if (GetPlayer(pdata.Num) != null)
				{
						return;
				}
				// Names are cut to Constants.MaxNameLength before storing; a duplicate Num is
				// ignored above without updating the existing entry.
				pdata.Name = pdata.Name.TruncateString(Constants.MaxNameLength);
				Players.Add(pdata);
		}
	public void RemovePlayer(int playernum)
	{
		// Scans from the end and removes only the first match found, which is the last entry with
		// that Num.
		for (int i = Players.Count - 1; i > -1; i--)
		{
			if (Players[i].Num == playernum)
			{
					Players.RemoveAt(i);
					break;
			}
		}
	}
}
