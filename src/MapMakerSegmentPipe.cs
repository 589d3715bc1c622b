/*
 * Places a map-editor pipe cell on a grid and keeps its energy lines linked to neighbouring pipes
 * and bases whose team is compatible. Each pipe registers itself in
 * MapMakerPipeGrid.Instance.Pipes under its rounded position. SetupPipeConnections then scans the
 * neighbouring coords, turns lines on toward compatible bases and pipes, and asks those pipes to
 * connect back through YouConnectToMe. Removal, the start of a move and a team change all go
 * through OnDestroy, which unregisters the cell and tells neighbours to drop their line toward it.
 * GetData and Deserialise convert the lines to and from a list of unconnected directions.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapMakerSegmentPipe : MapMakerElement
{
	[HideInInspector]
	public int Team = 1;

	public Corners corners;

	public TextMesh NonePipe;

	public EnergyLines Lines;

	/// <summary>
	/// Set by Deserialise, which also registers the pipe in the grid, so Start keeps the loaded
	/// team and connections instead of recomputing them.
	/// </summary>
	bool SetupAlready;

	protected override void Start ()
	{
		base.Start ();

		if(!SetupAlready)
		{
			// Copies keep their team; otherwise the last number key pressed, if any, picks it.
			Team = NumKeysForTeam.setTeamNum(ImACopy, Team);
			
			SetupPipeConnections();
		}

	}

	public void Deserialise(MapPipeSegmentData data)
	{
		Team = data.T;

		// The parent is moved first so the grid key on the next line uses the loaded position.
		transform.parent.position = data.Pos.ToVec3(0);
		MapMakerPipeGrid.Instance.Pipes[new Coord(transform.position)] = this;

		List<Direction> DontConnects = data.GetDontConnections();

		// Every direction absent from the saved list is connected, without checking neighbours or
		// their teams.
		foreach(Direction dir in System.Enum.GetValues(typeof(Direction)))
		{
			if(!DontConnects.Contains(dir))
			{
				Lines.Connect(DirectionTools.CoordToDir(DirectionTools.DirToCoord(dir)), true, Team, Things.MapPipeSegment, MapMakerBase.GetFakeTeamColorPalette(Team));
			}
		}

		SetupAlready = true;

		corners.AddCornersToCamManager();
	}

	public MapPipeSegmentData GetData(Coord offset)
	{
		MapPipeSegmentData data = new MapPipeSegmentData();

		// The editor team number is converted to the saved numbering before it is stored.
		data.T = MapData.MapEditorTeamNumsToActualTeamNums(Team);

		data.Pos = new Coord(transform.position) + offset;

		data.SetDontConnections(Lines.GetNotConnected());

		return data;
	}

	/// <summary>
	/// The team test is symmetric. 0 matches the neutral player number, and -1 or the universal
	/// player number on either side matches any team. For example (-1, 3) is true and (2, 3) is
	/// false.
	/// </summary>
	static bool CheckSameTeam(int team1, int team2)
	{
		//PowerNode connections
		if(team1 == 0 && team2 == Constants.NeutralPlayerNum)
		{
			return true;
		}
		if(team1 == Constants.NeutralPlayerNum && team2 == 0)
		{
			return true;
		}

		//neutral connections ("unassigned" is also neutral)
		if(team1 == -1 || team1 == Constants.UniversalPlayerNum)
		{
			return true;
		}
		if(team2 == -1 || team2 == Constants.UniversalPlayerNum)
		{
			return true;
		}
		
		return team1 == team2;
	}
	
	/// <summary>
	/// A neighbouring pipe at me calls this. The direction is taken from the offset me minus this
	/// cell, and an incompatible team turns that line off instead.
	/// </summary>
	public void YouConnectToMe(Coord me, int team)
	{
		if(CheckSameTeam(team, Team))
		{
			Lines.Connect(DirectionTools.CoordToDir(me - new Coord(transform.position)), true, Team, 
			              Things.MapPipeSegment, MapMakerBase.GetFakeTeamColorPalette(Team));
		}
		else
		{
			YouDontConnectToMe(me);
		}

		SetNonePipe();
	}

	public void YouDontConnectToMe(Coord me)
	{
		Lines.Connect(DirectionTools.CoordToDir(me - new Coord(transform.position)), false, Team, 
		              Things.MapPipeSegment, null);

		SetNonePipe();
	}

	public override void BeginMovementOthers ()
	{
		base.BeginMovementOthers ();

		// Unregisters the cell and disconnects its neighbours as if it were destroyed, so nothing
		// links to it while it moves; EndMovementOthers rebuilds the links at the new spot.
		OnDestroy();

		Lines.TurnAllOff();

		SetNonePipe();
	}

	public override void EndMovementOthers ()
	{
		SetupPipeConnections();
	}

	void SetupPipeConnections()
	{
		// Starts from no lines so stale links from an old position or team do not survive.
		Lines.TurnAllOff();

		Coord here = new Coord(transform.position);

		MapMakerPipeGrid.Instance.Pipes[here] = this;

		//make connections
		foreach(Coord c in here.VonNeumann())
		{
			// Bases holds a team number per coord, and a base only gets a line on this side.
			if(MapMakerPipeGrid.Instance.Bases.ContainsKey(c))
			{
				if(CheckSameTeam(Team, MapMakerPipeGrid.Instance.Bases[c]))
				{
					Lines.Connect(DirectionTools.CoordToDir(c - here), true, Team, 
					              Things.MapPipeSegment, MapMakerBase.GetFakeTeamColorPalette(Team));

				}
			}
			if(MapMakerPipeGrid.Instance.Pipes.ContainsKey(c))
			{
				if(CheckSameTeam(MapMakerPipeGrid.Instance.Pipes[c].Team, Team))
				{
					Lines.Connect(DirectionTools.CoordToDir(c - here), true, Team, 
					              Things.MapPipeSegment, MapMakerBase.GetFakeTeamColorPalette(Team));

					// Neighbouring pipes are told to connect back so both halves of the link show.
					MapMakerPipeGrid.Instance.Pipes[c].YouConnectToMe(here, Team);
				}
			}
		}

		SetNonePipe();
	}

	void SetNonePipe()
	{
		// With no lines at all, the NonePipe marker appears in the team's base colour.
		if(Lines.HowManyConnections() == 0)
		{
			NonePipe.gameObject.SetActive(true);

			ColourPalette palette = MapMakerBase.GetFakeTeamColorPalette(Team);

			NonePipe.color = palette.BaseColour;
		}
		else
		{
			NonePipe.gameObject.SetActive(false);
		}
	}

	void OnDestroy()
	{
		// Runs when Unity destroys the object and is also called directly. It removes the grid
		// entry and turns off each neighbour's line toward here.
		MapMakerPipeGrid.Instance.Pipes.Remove(new Coord(transform.position));

		Coord here = new Coord(transform.position);
		
		foreach(Coord c in here.VonNeumann())
		{
			if (MapMakerPipeGrid.Instance.Pipes.ContainsKey(c))
			{
                MapMakerPipeGrid.Instance.Pipes[c].YouDontConnectToMe(here);
			}
		}
	}

	public override void PopulateInfoBox ()
	{
		OpenInfoBoxAndSetName();
		
		MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, -1, TeamSet);

		List<Direction> NotConnected = Lines.GetNotConnected();

		// Each toggle shows as on unless its direction is in the not-connected list.
		MapMakerElementInfoBox.Instance.AddBoolChanger("Up", !NotConnected.Contains(Direction.Up), UpConnectChanged);
		MapMakerElementInfoBox.Instance.AddBoolChanger("Down", !NotConnected.Contains(Direction.Down), DownConnectChanged);
		MapMakerElementInfoBox.Instance.AddBoolChanger("Left", !NotConnected.Contains(Direction.Left), LeftConnectChanged);
		MapMakerElementInfoBox.Instance.AddBoolChanger("Right", !NotConnected.Contains(Direction.Right), RightConnectChanged);
	}

	void ConnectChanged(int value, Direction dir)
	{
		// A value of 1 connects and any other value disconnects. Only this pipe's line changes,
		// not the neighbour's.
		Lines.Connect(dir, value == 1, Team, Things.MapPipeSegment, MapMakerBase.GetFakeTeamColorPalette(Team));
		SetNonePipe();
	}

	void UpConnectChanged(int newvalue)
	{
		ConnectChanged(newvalue, Direction.Up);
	}

	void DownConnectChanged(int newvalue)
	{
		ConnectChanged(newvalue, Direction.Down);
	}

	void LeftConnectChanged(int newvalue)
	{
		ConnectChanged(newvalue, Direction.Left);
	}

	void RightConnectChanged(int newvalue)
	{
		ConnectChanged(newvalue, Direction.Right);
	}

	void TeamSet(int newteam)
	{
		Team = newteam;

		// Old neighbours drop their links before the lines are rebuilt with the new team.
		OnDestroy();
		
		Lines.TurnAllOff();
		
		SetupPipeConnections();
	}
}
