/*
 * Builds a random MapData on a fixed grid, x 1 to 15 and y 0 to 10. With symmetry enabled, fuel
 * nodes and weak walls are scattered over one part of the grid and then mirrored to fill the rest.
 * Home nodes are added a set distance inward from fixed connection points at x=3 and x=13, and
 * MapLoader's default blocks are appended last. SpawnThings places template copies through
 * AddOneThing, which rejects occupied or forbidden cells, and MirrorAll then appends reflected
 * copies that do not land on taken cells.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MapGenerator
{
	public static MapData GenerateMap(MapGenerationOptions options)
    {
		MapData map = new MapData();
		
		int minX = 1;
		int maxX = 15;
		int minY = 0;
		int maxY = 10;

		// Each point lies one row outside the grid (y=11 or y=-1) and faces inward.
		ConnectionPoint[] connections = new ConnectionPoint[]{
			new ConnectionPoint(new Coord(3, 11), Direction.Down),
			new ConnectionPoint(new Coord(3, -1), Direction.Up),
		};
		ConnectionPoint[] connections2 = new ConnectionPoint[] {
			new ConnectionPoint(new Coord(13, 11), Direction.Down),
			new ConnectionPoint(new Coord(13, -1), Direction.Up),
		};

		// Passed only to wall spawning; fuel nodes may land on these cells.
		Coord[] forbidden = new Coord[]{
			new Coord(1,4),//Forbidden pos for nodes
			new Coord(1,5),
			new Coord(1,6),
			new Coord(15,4),
			new Coord(15,5),
			new Coord(15,6),
			new Coord(3,0),
			new Coord(3,10),
			new Coord(13,0),
			new Coord(13,10),
		};
		//Randomly place some things now.
		//Fuel nodes
		int xmirrorpos = 8;
		// Reflection lines for the grid, e.g. x=2 maps to 14 and y=1 maps to 9.
		int ymirrorpos = 5;

		List<MapGridItem> things = new List<MapGridItem> ();
		SpawnThings (ref things, new MapFuelNode (Vector3.zero, DamageType.OneNormal), options.randomNodes, minX, maxX, minY, maxY, options.symmetryX, options.symmetryY, xmirrorpos, ymirrorpos, false, null);

		//Preplacement of things...
		if (options.homenodesPerPlayer > 2) {
			// AddHomeNodes indexes points[i] and each connection array has two entries; the clamp
			// also changes the caller's options object.
			options.homenodesPerPlayer = 2;
		}
		// Added after the random nodes, so a home-node cell that is already taken gets no node.
		AddHomeNodes (ref things, connections, options.homenodesPerPlayer, options.homenodedistance);
		AddHomeNodes (ref things, connections2, options.homenodesPerPlayer, options.homenodedistance);

		foreach (MapGridItem thing in things) {
			// Every item in this list was built as a MapFuelNode, either as a template copy or in
			// AddHomeNodes.
			map.FuelNodes.Add ((MapFuelNode)thing);
		}

		// A fresh list means walls are checked only against other walls, not against fuel nodes.
		things = new List<MapGridItem> ();
		//blocks
		SpawnThings (ref things, new MapBlock (Coord.Zero, Things.WeakWall), options.walls, minX, maxX, minY, maxY, options.symmetryX, options.symmetryY, xmirrorpos, ymirrorpos, false, forbidden);
		foreach (MapGridItem thing in things) {
			map.MapBlocks.Add ((MapBlock)thing);
		}

		// Default blocks are appended without checking them against the random walls.
		map.MapBlocks.AddRange (MapLoader.GetDefaultBlocks ());

		return map;
    }

	static void AddHomeNodes(ref List<MapGridItem> things, ConnectionPoint[] points, int num, int distance)
	{
		for (int i = 0; i < num; i++) {
			// Steps distance cells from the connection point along its inward direction.
			Coord pos = points[i].Position + (DirectionTools.DirToCoord(points[i].Dir)*distance);
			if (!IsThereThingHere (ref things, pos)) {
				things.Add (new MapFuelNode (pos.ToVec3(0), DamageType.OneNormal));
			}
		}
	}
	static void SpawnThings (ref List<MapGridItem> things, MapGridItem template, int number, int minX, int maxX, int minY, int maxY, bool symmetryX, bool symmetryY, int xmirrorpos, int ymirrorpos, bool overwrite, Coord[] forbidden)
	{
		// Each symmetry halves both the range and the count using integer division; e.g. 16 nodes
		// with both symmetries gives 4 placed in x 1 to 8, y 0 to 5, which mirroring grows to at
		// most 16.
		if (symmetryX) {
			maxX = 8; //Center.
			number /= 2;
		}
		if (symmetryY) {
			maxY = 5; //center
			number /= 2;
		}
		
		
		for (int i = 0; i < number; i++) {
			AddOneThing (ref things, template, minX, maxX, minY, maxY, forbidden);
		}

		if (symmetryX) {
			MirrorAll (ref things, true, false, xmirrorpos);
		}
		if (symmetryY) {
			MirrorAll (ref things, false, true, ymirrorpos);
		}
	}
	
	static void AddOneThing (ref List<MapGridItem> things, MapGridItem template, int minX, int maxX, int minY, int maxY, Coord[] forbidden)
	{
		int tries = 0;
		// If all 20 random picks are forbidden or occupied, nothing is added, so fewer items than
		// requested can appear.
		while (tries < 20) {
			//20 tries
			Coord random = new Coord (minX, maxX, minY, maxY);
			tries++;
			if (!IsThisOnForbiddenZone (forbidden, random)) {
				//check for there is a thing here
				if (!IsThereThingHere (ref things, random)) {
					
					//Clone the template
					MapGridItem clone = template.ReturnCopy (false, false, 0);
					
					//Position it.
					clone.X = random.x;
					clone.Y = random.y;

					//Lets actually let it be.
					things.Add (clone);
					return;
				}
			}
		}
	}
	
	static bool IsThisOnForbiddenZone (Coord[] forbidden, Coord pos)
	{
		if (forbidden == null) {
			return false;
		}
		foreach (Coord coord in forbidden) {
			if (coord == pos) {
				return true;
			}
		}
		return false;
	}
	
	static bool IsThereThingHere (ref List<MapGridItem> things, Coord pos)
	{
		foreach (MapGridItem thing in things) {
			if (thing.GetPosition () == pos) {
				return true;
			}
		}
		return false;
	}

	static void MirrorAll (ref List<MapGridItem> things, bool xmirror, bool ymirror, int mirrorpos)
	{
		List<MapGridItem> newcopies = new List<MapGridItem> ();

		// Copies are collected apart from the list being looped over and checked only against the
		// originals, not against each other. An item on the mirror line, such as X=8, maps onto
		// itself and is skipped.
		foreach (MapGridItem thing in things) {
			//make copy of everything
			MapGridItem cop = thing.ReturnCopy (xmirror, ymirror, mirrorpos);
			if (!IsThereThingHere (ref things, cop.GetPosition ())) {
				//Only do it if there is no thing in the position already...

				newcopies.Add (cop);
			}
		}
		things.AddRange (newcopies);

	}

}

public class MapGenerationOptions{

	public int homenodesPerPlayer;
	public int supernodes;
	public int ultranodes;
	public int walls;
	public int superwalls;
	/// <summary>
	/// Both symmetries default on, with 16 random nodes and home nodes 2 cells in.
	/// </summary>
	public bool symmetryY =true;
	public bool symmetryX = true;
	public int randomNodes = 16;
	public int homenodedistance = 2;

	public MapGenerationOptions ()
	{
	}
}

/// <summary>
/// A fixed edge point and the direction used to step inward from it.
/// </summary>
class ConnectionPoint
{
	public Coord Position;
	public Direction Dir;
	public ConnectionPoint(Coord pos, Direction dir)
	{
		Position = pos;
		Dir = dir;
	}
}
