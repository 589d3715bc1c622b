/*
 * Describes a map as plain serializable records for JsonUtility: MapData holds lists of volumes,
 * triggers, spawn squares, bases, pipes, fuel nodes, blocks, exclusion zones and shops, plus a
 * name and flags. MapData turns itself into JSON, and MirrorAll flips every list across
 * Constants.XMirrorPos, reversing the stored directions of items that have them. Grid items keep
 * integer X,Y cells rounded from a Vector3 and share one mirror formula, and ReturnCopy lets
 * generator code clone a template and optionally mirror the clone. Pipe segments keep their
 * blocked connections as a string of U/D/L/R letters, converted to and from Direction lists.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
/// <summary>
/// Used for saving the map data to json files.
/// Uses lighter versions of the metadata for saving purposes (no gameobject references).
/// </summary>
public class MapData 
{
	public MatchGameOptionsData GameOptions = new MatchGameOptionsData();
	public List<MapVolumeData> Volumes = new List<MapVolumeData>();
	public List<MapTriggerData> Triggers = new List<MapTriggerData>();
	public List<MapSpawnSquareData> SpawnSquares = new List<MapSpawnSquareData>();
	public List<MapBase> SpawnPoints = new List<MapBase>();
	public List<MapPipeSegmentData> Pipes = new List<MapPipeSegmentData>();
	public List<MapFuelNode> FuelNodes = new List<MapFuelNode>();
	public List<MapBlock> MapBlocks = new List<MapBlock>();
	public List<MapBlockFacing> RotBlocks = new List<MapBlockFacing>();

	//Exclusion zones and encasements....
	public List<MapExclusionZoneData> ExZones = new List<MapExclusionZoneData>();
	public List<MapBlockShop> Shops = new List<MapBlockShop>();
	public string Name;
	public bool Custom;
	/// <summary>
	/// Tracks whether the map is mirrored; MirrorAll flips it on every call, so a second call sets
	/// it back.
	/// </summary>
	public bool Mir;
	/// <summary>
	/// If the map has the given team's base in it, then the position of it is given, otherwise coord.null is returned
	/// </summary>
	public Coord GetSpawnForThisTeam(int team)
	{
		// The first square with a matching team wins; any later squares for the same team are
		// ignored.
		foreach (MapSpawnSquareData s in this.SpawnSquares) {
			if (s.T == team) {
				return s.P;
			}
		}
		// Also returned when SpawnSquares is empty.
		return Coord.Null;
	}

	public MapData ()
	{
	}
	/// <summary>
	/// Editor team 0 becomes NeutralPlayerNum and -1 becomes UniversalPlayerNum; any other number
	/// passes through unchanged, e.g. 3 stays 3.
	/// </summary>
	public static int MapEditorTeamNumsToActualTeamNums (int editorTeamnum)
	{
        if(editorTeamnum == 0)
        {
			return Constants.NeutralPlayerNum;
        }
        else if(editorTeamnum == -1)
        {
			return Constants.UniversalPlayerNum;
        }

		return editorTeamnum;
	}

	public string SerialiseTojson ()
	{
		return JsonUtility.ToJson (this);
	}

	public void MirrorAll ()
	{
		this.Mir = !this.Mir;
		
		//Volumes
		this.Volumes.ForEach (c => c.Vol.MirrorX (Constants.XMirrorPos));

		//Spawnpoints
		foreach (MapBase b in SpawnPoints) {
			// Each base's wall cell moves to the far side, and its LR and Face are reversed so it
			// points the other way.
			b.Wall.MirrorX (Constants.XMirrorPos);
			//All spawnpoints point in opposite direction now

			b.LR = DirectionTools.Reverse (b.LR);
			b.Face = DirectionTools.ReverseX (b.Face, true);
		}

		//Spawn squares
		foreach (MapSpawnSquareData s in SpawnSquares) {
			s.P.MirrorX (Constants.XMirrorPos);
			s.LR = DirectionTools.Reverse (s.LR);
		}

		//Pipes
		foreach (MapPipeSegmentData p in this.Pipes) {
			p.Pos.MirrorX (Constants.XMirrorPos);
			//Pipe facings dont work anymore!
			List<Direction> DotCons = p.GetDontConnections ();
			for (int i = 0; i < DotCons.Count; i++) {
				DotCons [i] = DirectionTools.ReverseX (DotCons [i], true);
			}
			p.SetDontConnections (DotCons);

		}

		//Fuel nodes
		this.FuelNodes.ForEach (c => c.MirrorX (Constants.XMirrorPos));

		//Blocks
		this.MapBlocks.ForEach (c => c.MirrorX (Constants.XMirrorPos));
		this.RotBlocks.ForEach (c => c.MirrorX (Constants.XMirrorPos));

		//Exclusion Zones
		this.ExZones.ForEach (c => c.MirrorX (Constants.XMirrorPos));

		//Encasements
		if (this.Triggers != null) {
			this.Triggers.ForEach (c => {
				if (c != null) {
					c.MirrorX (Constants.XMirrorPos);
				}
			});
		}

		//Shops
		this.Shops.ForEach (c => c.MirrorX (Constants.XMirrorPos));

	}

}

[System.Serializable]
public class MapPipeSegmentData
{
	public Coord Pos;
	public int T;//Type
	/// <summary>
	/// Letters U, D, L, R, one per blocked direction; see SetDontConnections.
	/// </summary>
	public string Dcon;

	public MapPipeSegmentData Copy()
	{
		return new MapPipeSegmentData{ Pos =Pos,T=T,Dcon=Dcon};
	}

	public bool HasSameAttributes(MapPipeSegmentData other)
	{
		// Position is ignored and the strings are compared exactly, so "UL" and "LU" count as
		// different.
		return T == other.T && Dcon == other.Dcon;
	}

	public void SetDontConnections(List<Direction> dontconnects)
	{
		// Rebuilt from scratch on each call; duplicate directions give repeated letters, and
		// values outside the four cases add nothing.
		this.Dcon = "";
		foreach (Direction d in dontconnects) {
			switch(d)
			{
			case Direction.Up:
				this.Dcon += "U";
				break;
			case Direction.Down:
				this.Dcon += "D";
				break;
			case Direction.Left:
				this.Dcon += "L";
				break;
			case Direction.Right:
				this.Dcon +="R";
				break;
			}
		}
	}
	public List<Direction> GetDontConnections()
	{
		List<Direction> directions = new List<Direction>();
		// Characters other than U, D, L, R are skipped; an empty string gives an empty list.
		for (int i = 0; i < this.Dcon.Length; i++) {
			switch (this.Dcon [i]) {
			case 'U':
				directions.Add(Direction.Up);

				break;
			case 'D':
				directions.Add(Direction.Down);
				
				break;
			case 'L':
				directions.Add(Direction.Left);
				
				break;
			case 'R':
				directions.Add(Direction.Right);
				
				break;
			}
		}
		return directions;
	}

}

[System.Serializable]
public class MapBase
{
	public int T; //Team
	public int O; //Starting order
	public LeftRight LR;
	public Coord Wall;
	public Direction Face;
	public int? E =null;//Starting energy
	public int NE = Constants.DefaultStartingEnergyAmount;
	public bool AJ = true;

	public MapBase Copy()
	{
		return new MapBase{
			T = T,
			O = O,
			LR =LR,
			Wall = Wall,
			Face = Face,
			E = E,
			NE = NE,
			AJ = AJ
		};
	}

	/// <summary>
	/// Returns NE, which holds Constants.DefaultStartingEnergyAmount unless it was set.
	/// </summary>
	public int GetStartingEnergy()
	{
		return NE;
	}

	public MapBase (){}
	/// <summary>
	/// NE and AJ keep their field defaults here.
	/// </summary>
	public MapBase(Coord wallpos,int team,Direction facing,LeftRight lr,int id)
	{
		Wall = wallpos;
		T = team;
		Face = facing;
		LR = lr;
		O = id;
	}
}

[System.Serializable]
public class MapVolumeData //gets extended.
{
	public CoordRect Vol;

	public MapVolumeData()
	{}

	public MapVolumeData(Volume vol, Coord offset)
	{
		// Size and position come from the Volume's transform, then the whole rectangle is shifted
		// by offset.
		Vol = new CoordRect (vol.transform);
		Vol.Position += offset;
	}
}

[System.Serializable]
public class MapSpawnSquareData
{
	public Coord P;
	public int T;
	public int O;
	public LeftRight LR;

}


[System.Serializable]
public class MapExclusionZoneData : MapVolumeData
{
	public int T; //Team
	public int G; //Gametype
	public float GT; //Gameopt

	public void MirrorX(int mirpos)
	{
		this.Vol.MirrorX (mirpos);
	}
}


[System.Serializable]
public class MapTriggerData : MapVolumeData
{
	public int P;
	
	public void MirrorX(int mirpos)
	{
		this.Vol.MirrorX (mirpos);
	}
}


//LIGHT AND SERIALISEABLE VERSION OF BLOCKS DATA

[System.Serializable]
public abstract class MapGridItem
{
	/// <summary>
	/// Integer grid cell; all mirroring and occupancy checks use these values.
	/// </summary>
	public int X, Y;
	
	public MapGridItem(Vector3 pos)
	{
		// Rounds to the nearest cell, e.g. (2.6, -0.4) gives X=3, Y=0; Unity rounds exact halves
		// to even, so 2.5 gives 2.
		this.X = Mathf.RoundToInt (pos.x);
		this.Y = Mathf.RoundToInt (pos.y);
	}
	public Coord GetPosition()
	{
		return new Coord(X,Y);
	}
	public Vector3 GetPosition(float zpos,bool mirrorX, int XmirrorPos)
	{
		Coord c = new Coord(X,Y);
		// Only X mirroring is offered here; the stored X,Y are not changed.
		if (mirrorX) {
			c.MirrorX(XmirrorPos);
		}
		return c.ToVec3(zpos);
	}
	public abstract MapGridItem ReturnCopy(bool Xmirror, bool Ymirror, int mirrorpos);
	
	public virtual void MirrorX(int mirrorpos)
	{
		// Reflects across mirrorpos: with mirrorpos 8, X=3 becomes 13, and a second call returns
		// it to 3.
		this.X = mirrorpos + (mirrorpos - this.X);
	}
	
	public void MirrorY(int mirrorpos)
	{
		this.Y = mirrorpos + (mirrorpos - this.Y);
	}
}

[System.Serializable]
public class MapBlock : MapGridItem
{
	public Things T;
	public int Tm;// Type, team
	/// <summary>
	/// Holds a Direction cast to int; null means the block has no facing.
	/// </summary>
	public int? F = null; //Direction, they are in int format.
	
	public virtual int? GetFacing()
	{
		return F;
	}
	public override void MirrorX (int mirrorpos)
	{
		base.MirrorX (mirrorpos);
		// The facing is reversed only after the position moves, and only when the block has one.
		if (F.HasValue) {
			F = (int)DirectionTools.ReverseX((Direction)F.Value, true);
		}
		
	}
	
	public bool HasSameAttributes(MapBlock other)
	{
		return T == other.T && Tm == other.Tm;
	}
	
    public MapBlock(Vector3 position) : base(position)
    {

    }

	//When the positions in coord
	public MapBlock(Coord position, Things whatami) : base(position.ToVec3(0))
	{
		this.T = whatami;
	}

	public override MapGridItem ReturnCopy (bool Xmirror, bool Ymirror, int mirrorpos)
	{
		// The copy keeps the position, T, Tm and F.
		MapGridItem cop = new MapBlock (GetPosition (), this.T) { Tm = this.Tm, F = this.F };
		// X mirroring takes precedence; if both flags are set, only X is applied.
		if (Xmirror) {
			cop.MirrorX (mirrorpos);
		} else if (Ymirror) {
			cop.MirrorY (mirrorpos);
		}
		return cop;
	}
}

[System.Serializable]
public class MapFuelNode : MapGridItem
{
	public DamageType P; //Power level
	
	public MapFuelNode(Vector3 pos, DamageType power) : base (pos)
	{
		P = power;
	}
	
	public MapFuelNode(Block blok, Coord offset) : base(blok.transform.position + offset.ToVec3 (0)) 
	{
		// The power level is read from the PowerNode component on the block's object.
		this.P = blok.GetComponent<PowerNode> ().Power;
	}

	public override MapGridItem ReturnCopy (bool Xmirror, bool Ymirror, int mirrorpos)
	{
		// X and Y are whole numbers, so the base constructor's rounding returns the same cell.
		MapGridItem cop = new MapFuelNode (new Vector3 (this.X, this.Y), this.P);
		if (Xmirror) {
			cop.MirrorX (mirrorpos);
		}
		else if (Ymirror) {
			cop.MirrorY (mirrorpos);
		}
		return cop;
	}
}
