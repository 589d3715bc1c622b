/*
 * Picks which built-in map each round uses. GenerateRandomMapIndices fills a 50-entry list with
 * values from 0 to 7, GetNextMap reads that list by round number, and GetRandomDefaultMap draws
 * one eligible map type directly.
 */
using UnityEngine;
using System.Collections.Generic;

public static class MapRandomizer {

	public const int levelListLength = 50;

	public static int[] GenerateRandomMapIndices()
		{			
				int[] levellist = new int[levelListLength];
				for (int i = 0; i < levelListLength; i++)
				{
						levellist[i] = Chooser.Choose(
							new Choice(0, 1),
							new Choice(1, 1),
							new Choice(2, 1),
							new Choice(3, 1),
							new Choice(4, 1),
							new Choice(5, 1),
							new Choice(6, 1),
							new Choice(7, 1)
						);
				}				
				return levellist;
		}

		public static MatchMapData GetNextMap(OldMatch match)
		{
				// Round numbers wrap modulo 50: round 53 reads entry 3.
				return DefaultMapData.MatchMapDataFromMapType((DefaultMapType)match.RandomMapIndices[match.RoundNumber % levelListLength]);
		}

		public static int GetRandomDefaultMap()
		{
				List<int> maps = new List<int>();
				foreach (var entry in System.Enum.GetValues(typeof(DefaultMapType)))
				{
						// Random, Procedural and Custom have no map data of their own, so they are
						// never picked.
						if((DefaultMapType)entry == DefaultMapType.Random || (DefaultMapType)entry == DefaultMapType.Procedural || (DefaultMapType)entry == DefaultMapType.Custom)
						{
								continue;
						}
					maps.Add((int)entry);
				}
				// Random.Range with int arguments excludes its upper bound, so any index from 0 to
				// Count - 1 can be drawn.
				return maps[Random.Range(0, maps.Count)];
		}

}
