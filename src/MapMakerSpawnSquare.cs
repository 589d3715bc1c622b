/*
 * Places a lobby spawn square in the editor with a team, an order and a side. A new, non-copied
 * square takes the lowest free team number in Start, and any square that was not loaded takes the
 * lowest free order within its team. Deserialise marks both values as set so loaded values stay.
 * GetData works out the side from the x position.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapMakerSpawnSquare : MapMakerElement
{
	public LobbySpawnSquare ActualSpawnSquare;

	public SpawnSquareVisuals Visuals;

	public int Team;

	public int Order;

	public LeftRight LR;
	
	bool teamset, orderset;

	protected override void Start ()
	{
		// Copies keep their team but still get a fresh order.
		if(!ImACopy && !teamset)
		{
			Team = DetermineAutoTeamNum();
			teamset = true;
		}

		if(!orderset)
		{
			Order = DetermineAutoOrder();
			orderset = true;
		}

		SetColor();

		base.Start ();

		Visuals.SetSides(false);
	}

	void SetColor()
	{
		ColourPalette palette = MapMakerBase.GetFakeTeamColorPalette(Team);

		Visuals.SetColor(palette);
	}

	public void Deserialise(MapSpawnSquareData data)
	{
		transform.parent.position = data.P.ToVec3(0);

		Team = data.T;

		Order = data.O;

		LR = data.LR;

        teamset = true;
        orderset = true;

		ActualSpawnSquare.Init(data);
	}

	/// <summary>
	/// A square right of XmidPoint is Right and one exactly on it is Left; for example x 10 with
	/// midpoint 10 gives Left. The comparison uses the position before the offset is added.
	/// </summary>
	public MapSpawnSquareData GetData(Coord offset, int XmidPoint)
	{
		Coord pos = new Coord(transform.position);

		return new MapSpawnSquareData(){P = pos + offset, T = Team, O = Order, 
			LR = pos.x > XmidPoint ? LeftRight.Right : LeftRight.Left };
	}

	/// <summary>
	/// Returns the lowest order from 1 that no other square of the same team uses; for example,
	/// with orders 1 and 3 in use it returns 2.
	/// </summary>
	int DetermineAutoOrder()
	{
		List<int> OrdersUsed = new List<int>();
		
		foreach(MapMakerSpawnSquare sp in FindObjectsOfType<MapMakerSpawnSquare>())
		{
			if(sp != this)
			{
				if(sp.Team == Team)
				{
					if(!OrdersUsed.Contains(sp.Order))
					{
						OrdersUsed.Add(sp.Order);
					}
				}
			}
		}
		
		int currentOrder = 1;
		
		while(true)
		{
			if(!OrdersUsed.Contains(currentOrder))
			{
				return currentOrder;
			}
			
			currentOrder++;
		}
	}

	/// <summary>
	/// Returns the lowest team from 1 that no other square uses. Teams of 0 or below never block a
	/// number.
	/// </summary>
	int DetermineAutoTeamNum()
	{
		List<int> TeamsUsed = new List<int>();
		
		foreach(MapMakerSpawnSquare sp in FindObjectsOfType<MapMakerSpawnSquare>())
		{
			if(sp != this)
			{
				if(!TeamsUsed.Contains(sp.Team))
				{
					TeamsUsed.Add(sp.Team);
				}
			}
		}
		
		int currentTeam = 1;
		
		while(true)
		{
			if(!TeamsUsed.Contains(currentTeam))
			{
				return currentTeam;
			}
			
			currentTeam++;
		}
	}

	public override void PopulateInfoBox ()
	{
		OpenInfoBoxAndSetName();
		
		MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, 1, TeamNumChanged);
		
		MapMakerElementInfoBox.Instance.AddIntChanger("Order", Order, 1, OrderChanged);
	}
	
	void TeamNumChanged(int newnum)
	{
		Team = newnum;

		SetColor();
	}
	
	void OrderChanged(int newnum)
	{
		Order = newnum;
	}
}
