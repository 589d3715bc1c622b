/*
 * Builds an arena or map-maker scene from MapData, first supplying a built-in layout for any part
 * that a non-custom map leaves empty. LoadMap picks the source data (a built-in map, the practice
 * map, the caller's data or a blank map), runs AddDefaults, then either spawns objects itself
 * through LoadMapData or passes the data to LoadMapMapMaker. LoadMapData mirrors the data if
 * asked, spawns volumes, bases, pipes, fuel nodes, zones and triggers, and spawns blocks last. Two
 * static fields last for one load: a countdown of pre-placed block IDs and the player spawn cells,
 * which must be filled before any block is placed.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MapLoader
{		
		/// <summary>
		/// Next ID for a pre-placed block: LoadMapData resets it to -1, and each placed block takes
		/// it and decrements it, so IDs run -1, -2, -3 and so on.
		/// </summary>
		public static int PrePlacedBlockIDnum;
		/// <summary>
		/// Spawn cells of the current match's players, rebuilt on each game load; LoadBlock leaves
		/// these cells empty.
		/// </summary>
		static List<Coord> SpawnPositions;

		/// <summary>
		/// Two bases facing each other on row 5 at x 0 and x 16, mirror images under x -&gt; 16 -
		/// x, the same reflection the default spawns, walls and pipes follow.
		/// </summary>
		static List<MapBase> GetDefaultBases()
		{ 
				List<MapBase> Bases = new List<MapBase>();
				Bases.Add(new MapBase(new Coord(0, 5), 1, Direction.Right, LeftRight.Left, 0));
				Bases.Add(new MapBase(new Coord(16, 5), 2, Direction.Left, LeftRight.Right, 1));
				return Bases;
		}
		/// <summary>
		/// Four team-owned walls, at y 0 and y 10 in column 3 (team 1) and column 13 (team 2);
		/// AddDefaults appends these to the map's own blocks.
		/// </summary>
		public static List<MapBlock> GetDefaultBlocks()
		{
				List<MapBlock> MBlocks = new List<MapBlock>();
				MBlocks.Add(new MapBlock(new Coord(3, 0), Things.Wall) { Tm = 1 });
				MBlocks.Add(new MapBlock(new Coord(3, 10), Things.Wall) { Tm = 1 });
				MBlocks.Add(new MapBlock(new Coord(13, 0), Things.Wall) { Tm = 2 });
				MBlocks.Add(new MapBlock(new Coord(13, 10), Things.Wall) { Tm = 2 });
				return MBlocks;
		}
		/// <summary>
		/// Three spawn squares per side, in column 2 (team 1) or column 14 (team 2), on rows 5, 2
		/// and 8, with O numbering them 1 to 3 in that order.
		/// </summary>
		static List<MapSpawnSquareData> GetDefaultSpawns()
		{
				List<MapSpawnSquareData> spwns = new List<MapSpawnSquareData>();
				spwns.Add(new MapSpawnSquareData() { P = new Coord(2, 5), T = 1, LR = LeftRight.Left, O = 1 });
				spwns.Add(new MapSpawnSquareData() { P = new Coord(2, 2), T = 1, LR = LeftRight.Left, O = 2 });
				spwns.Add(new MapSpawnSquareData() { P = new Coord(2, 8), T = 1, LR = LeftRight.Left, O = 3 });
				spwns.Add(new MapSpawnSquareData() { P = new Coord(14, 5), T = 2, LR = LeftRight.Right, O = 1 });
				spwns.Add(new MapSpawnSquareData() { P = new Coord(14, 2), T = 2, LR = LeftRight.Right, O = 2 });
				spwns.Add(new MapSpawnSquareData() { P = new Coord(14, 8), T = 2, LR = LeftRight.Right, O = 3 });
				return spwns;
		}
		static MapVolumeData GetDefaultVolume()
		{
				return new MapVolumeData() { Vol = new CoordRect(new Coord(1, 0), new Coord(15, 11)) };
		}
		/// <summary>
		/// Used for ConTute matches in place of the default pair: a single zone, for team 2 only.
		/// </summary>
		static List<MapExclusionZoneData> GetContuteExclusionZones()
		{
				return new List<MapExclusionZoneData>() { new MapExclusionZoneData() { Vol = new CoordRect(new Coord(11, -4), new Coord(14, 19)), T = 2, G = 0, GT = 1 } };
		}
		static List<MapExclusionZoneData> GetDefaultExclusionZones()
		{
				return new List<MapExclusionZoneData>() { new MapExclusionZoneData() { Vol = new CoordRect(new Coord(-8, -4), new Coord(13, 19)), T = 1, G = -2, GT = 60 },
						new MapExclusionZoneData() { Vol = new CoordRect(new Coord(12, -4), new Coord(13, 19)), T = 2, G = -2, GT = 60 }};
		}
		static List<MapPipeSegmentData> GetDefaultPipes()
		{
				// Team 1's pipes form a bracket left of the arena: column -2 runs y 0 to 3 and y 7
				// to 10, turns at y -1 and y 11, and runs along those rows to x 3. Team 2's set is
				// the x -> 16 - x mirror, with L and R swapped in each corner's Dcon code (LD
				// becomes RD, DR becomes DL).
				List<MapPipeSegmentData> defaultpipes = new List<MapPipeSegmentData>();
				//Left wall pipes 
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 3), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 2), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 1), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 0), Dcon = "LR" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, -1), Dcon = "LD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-1, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(0, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(1, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(2, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(3, -1), Dcon = "DR" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 7), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 8), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 9), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 10), Dcon = "LR" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-2, 11), Dcon = "LU" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(-1, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(0, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(1, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(2, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 1, Pos = new Coord(3, 11), Dcon = "UR" });

				//Right wall pipes
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 3), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 2), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 1), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 0), Dcon = "LR" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, -1), Dcon = "RD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(17, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(16, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(15, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(14, -1), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(13, -1), Dcon = "DL" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 7), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 8), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 9), Dcon = "LR" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 10), Dcon = "LR" });

				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(18, 11), Dcon = "RU" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(17, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(16, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(15, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(14, 11), Dcon = "UD" });
				defaultpipes.Add(new MapPipeSegmentData() { T = 2, Pos = new Coord(13, 11), Dcon = "UL" });
				return defaultpipes;
		}
	
		public static void LoadMap(DefaultMapType maptype, MapData mapdata, PurposeForLoadMap purpose, bool mirror, SpecialMatchType matchtype = SpecialMatchType.Online)
		{
				// Cleared before anything is loaded, since the loaders below add camera points for
				// every block and pipe.
				CameraManager.Instance.Clear();
				// A built-in map type replaces whatever mapdata the caller passed in.
				if (DefaultMapData.GetDefaultMap(maptype) != null)
				{
						mapdata = MapSerializer.DeSerializeMap(DefaultMapData.GetDefaultMap(maptype));
				}

				// Practice matches always use the practice map, even over a built-in map chosen
				// above.
				if (matchtype == SpecialMatchType.Practice)
				{
						mapdata = MapSerializer.DeSerializeMap(DefaultMapData.Practice);
				}

				// Random has no layout until a round draws one, so the lobby shows the default
				// layout for it.
				if (mapdata == null)
				{
						mapdata = new MapData();
				}

				// LoadMapData iterates Shops and RotBlocks without null checks, and AddDefaults
				// returns early for custom maps, so both lists are made non-null here for every
				// map.
				if (mapdata.Shops == null)
				{
						mapdata.Shops = new List<MapBlockShop>();
				}
				if (mapdata.RotBlocks == null)
				{
						mapdata.RotBlocks = new List<MapBlockFacing>();
				}

				// Defaults are added before the purpose split, so the map maker also receives the
				// filled-in layout.
				AddDefaults(mapdata, maptype, matchtype);
				if (purpose == PurposeForLoadMap.Game)
				{
						LoadMapData(mapdata, mirror);
				}
				else
				{
						LoadMapMapMaker.LoadMap(mapdata, purpose);
				}
		}
		private static void AddDefaults(MapData mapdata, DefaultMapType maptype, SpecialMatchType matchtype)
		{
				// Custom maps are used as stored: none of the defaults below, including the four
				// walls, are added.
				if (mapdata.Custom == true)
				{
						return;
				}
				if (mapdata.Volumes == null || mapdata.Volumes.Count == 0)
				{
						mapdata.Volumes = new List<MapVolumeData>();
						mapdata.Volumes.Add(GetDefaultVolume());
				}
				if (mapdata.SpawnSquares == null || mapdata.SpawnSquares.Count == 0)
				{
						mapdata.SpawnSquares = GetDefaultSpawns();
				}
				// Unlike the other parts, SpawnPoints is read without a null check, so the MapData
				// must already hold a list here; defaults are appended to it.
				if (mapdata.SpawnPoints.Count == 0)
				{
						mapdata.SpawnPoints.AddRange(GetDefaultBases());
				}
				if (mapdata.Pipes == null || mapdata.Pipes.Count == 0)
				{
						mapdata.Pipes = GetDefaultPipes();
				}
				if (mapdata.ExZones == null || mapdata.ExZones.Count == 0)
				{
						if (matchtype == SpecialMatchType.ConTute)
						{
								mapdata.ExZones = GetContuteExclusionZones();
						}
						else
						{
								mapdata.ExZones = GetDefaultExclusionZones();
						}
				}
				// Procedural maps keep only their own blocks; every other map type gets the four
				// default walls added on top of its blocks.
				if (maptype == DefaultMapType.Procedural)
				{
						return;
				}
				mapdata.MapBlocks.AddRange(GetDefaultBlocks());
		}

		private static void LoadMapData(MapData mapdata, bool mirror)
		{		
				// Mirroring happens before anything is spawned, so every object below is placed
				// from the mirrored data.
				if (mirror)
				{
						mapdata.MirrorAll();
				}
				foreach (MapVolumeData data in mapdata.Volumes)
				{
						GameObject.Instantiate(Refs.Ref._Prefabs.Volume).GetComponent<Volume>().Init(data);
				}
				foreach (MapBase data in mapdata.SpawnPoints)
				{
						GameObject.Instantiate(Refs.Ref._Prefabs.BaseCore).GetComponent<Infrastructure>().Init(data); 
				}
				foreach (MapPipeSegmentData data in mapdata.Pipes)
				{
						LoadPipeSegment(data);
				}
				foreach (MapFuelNode data in mapdata.FuelNodes)
				{
						GameObject.Instantiate(Refs.Ref._Prefabs.GetThing(Things.PowerNode), data.GetPosition(Constants.FuelNodeZPos, false, Constants.XMirrorPos), Quaternion.identity).GetComponent<PowerNode>().Init(data); 
				}

				// Triggers are never filled in by AddDefaults, and custom maps skip the zone
				// defaults, so either list may be null here.
				if ( mapdata.ExZones != null ) 
				{
						foreach (MapExclusionZoneData data in mapdata.ExZones)
						{
								GameObject.Instantiate(Refs.Ref._Prefabs.ExclusionZone).GetComponent<ExclusionZone>().Init(data); 
						}
				}
				if ( mapdata.Triggers != null ) 
				{
						foreach (MapTriggerData data in mapdata.Triggers)
						{

						GameObject.Instantiate(Refs.Ref._Prefabs.TriggerZone).GetComponent<TriggerZone>().Init(data); 
						}
				}
				// Per-load setup for LoadBlock: the ID countdown restarts at -1 and spawn cells
				// are gathered before the first block, because LoadBlock reads both.
				PrePlacedBlockIDnum = -1;
				GetSpawnPositions(mirror);
				// Blocks load as plain, then rotatable, then shops, and this order decides the
				// IDs; two plain blocks and one shop get -1, -2 and -3.
				foreach (MapBlock data in mapdata.MapBlocks)
				{						
						LoadBlock(data);
				}
				foreach (MapBlockFacing data in mapdata.RotBlocks)
				{
						LoadBlock(data);
				}	
				foreach (MapBlockShop data in mapdata.Shops)
				{
						GameObject shop = LoadBlock(data);
						// LoadBlock returns null when a player spawns on the cell; that shop is
						// skipped and is given no ware.
						if (shop != null)
						{
								shop.GetComponent<Shop>().WhatISell = Shop.ShopWareToThing(data.W);
						}
				}			
		}

		static void LoadPipeSegment(MapPipeSegmentData pipe)
		{
				// A pipe on the universal team is expanded into several segments on the same cell:
				// one per key in EnergyGrids and one neutral, each without art, plus one universal
				// segment that keeps its art. With grids for teams 1 and 2, this makes four
				// segments.
				if (pipe.T == Constants.UniversalPlayerNum)
				{
						foreach (int color in ArenaRefs.Instance.TinfraMan.EnergyGrids.Keys)
						{
								CreatePipeSegForThisTeam(color, pipe, true);
						}
						CreatePipeSegForThisTeam(Constants.NeutralPlayerNum, pipe, true);
						CreatePipeSegForThisTeam(Constants.UniversalPlayerNum, pipe, false);
				}
				else
				{
						LoadSinglePipeSegment(pipe, false);
				}
		}
		static void CreatePipeSegForThisTeam(int teamnum, MapPipeSegmentData orig, bool uni)
		{
				// The team is set on the result of orig.Copy(), not on orig, which the caller
				// passes again for each team.
				MapPipeSegmentData pipe = orig.Copy();
				pipe.T = teamnum;
				LoadSinglePipeSegment(pipe , uni);
		}
		static void LoadSinglePipeSegment(MapPipeSegmentData pipe, bool unipipe)
		{
				GameObject temp = GameObject.Instantiate(Refs.Ref._Prefabs.EnergyPipe, pipe.Pos.ToVec3(0f), Quaternion.identity);
				Block block = temp.GetComponent<Block>();
				block.TeamNum = pipe.T;
				block.Energon.DontConnectInTheseDirections = pipe.GetDontConnections().ToArray();
				// PlayerNum is looked up from the pipe's team first; the neutral check then
				// overwrites both numbers when that team should be neutral.
				block.PlayerNum = ArenaRefs.Instance.TinfraMan.GetPlayerNumFromTeamNum(pipe.T);
				block.NoArt = unipipe;
				if (ArenaRefs.Instance.TinfraMan.ShouldIBeMadeNeutral(block.TeamNum))
				{
						block.TeamNum = Constants.NeutralPlayerNum;
						block.PlayerNum = Constants.NeutralPlayerNum;
				}
				temp.GetComponent<Corners>().AddCornersToCamManager();
		}
		static GameObject LoadBlock(MapBlock blokdata)
		{
				// Cells where a match player spawns stay empty; a skipped block uses no ID and
				// adds no camera points.
				if (IsAPlayerSpawningHere(blokdata.GetPosition()))
				{
						return null;
				}
				GameObject temp = GameObject.Instantiate(Refs.Ref._Prefabs.GetThing(blokdata.T), blokdata.GetPosition().ToVec3(0f), Quaternion.identity);
				Block block = temp.GetComponent<Block>();
				block.TeamNum = blokdata.Tm;
				block.FacingData = blokdata.GetFacing();
				block.PlayerNum = ArenaRefs.Instance.TinfraMan.GetPlayerNumFromTeamNum(blokdata.Tm);
				// The ID takes PlayerNum before the neutral override below, so a neutralised block
				// keeps its original player number in its ID. The block is also listed in
				// PrePlacedBlocks before that override.
				block.ID = new UniqueBlockID(block.PlayerNum, PrePlacedBlockIDnum);
				PrePlacedBlockIDnum--;
				ArenaRefs.Instance.TinfraMan.PrePlacedBlocks.Add(block);
				AddCornerOfBlocktoCamMan(blokdata);
				if (ArenaRefs.Instance.TinfraMan.ShouldIBeMadeNeutral(block.TeamNum))
				{
						block.TeamNum = Constants.NeutralPlayerNum;
						block.PlayerNum = Constants.NeutralPlayerNum;
				}

				return temp;
		}

		static void GetSpawnPositions(bool mirror)
		{
				SpawnPositions = new List<Coord>();
				// With no match there are no spawn cells, so IsAPlayerSpawningHere is false
				// everywhere and every block is placed.
				if (Refs.Ref.GM._Match == null)
				{
						return;
				}
				foreach(PlayerInfo player in Refs.Ref.GM._Match.Players)
				{
						SpawnPositions.Add(player.GetSpawnPos(mirror));
				}
		}
		static bool IsAPlayerSpawningHere(Coord pos)
		{
				if (SpawnPositions.Contains(pos))
				{
						return true;
				}
				return false;
		}
		public static void AddCornerOfBlocktoCamMan(MapBlock data)
		{
				Coord coord = data.GetPosition();
				// Two camera points per block around its cell: a block at (3, 0) adds (2.5, -0.5)
				// and (3.5, 0.6), so the top edge reaches 0.1 further than the other edges.
				CameraManager.Instance.AddPoint(new Vector2(coord.x - .5f, coord.y - .5f));
				CameraManager.Instance.AddPoint(new Vector2(coord.x + .5f, coord.y + .6f));
		}
}
