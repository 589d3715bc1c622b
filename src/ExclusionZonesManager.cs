/*
 * Holds the arena's exclusion zones, which register themselves through the static AddMe, and
 * answers whether a tile is off-limits to a team. TeamDied can switch off a dead team's zones when
 * the game options allow.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExclusionZonesManager : MonoBehaviour
{
	[System.NonSerialized]
	public List<ExclusionZone> Zones = new List<ExclusionZone>();

	public static void AddMe (ExclusionZone me)
	{
		if (ArenaRefs.Instance == null)
		{
			return;
		}

		if (!ArenaRefs.Instance.ExZoneMan.Zones.Contains(me))
		{
			ArenaRefs.Instance.ExZoneMan.Zones.Add(me);
		}
	}

	public static void TeamDied (Team team)
	{
		if (!Refs.Ref.GameOptions.ExclusionZonesGoOnDeath)
		{
			return;
		}

		if (ArenaRefs.Instance == null)
		{
			return;
		}

		foreach (ExclusionZone zone in ArenaRefs.Instance.ExZoneMan.Zones)
		{
			if (zone.Team == team.TeamNum)
			{
				zone.Deactivate(false);
			}
		}
	}

    public void SetupAllExclusionZones ()
    {
		foreach (ExclusionZone zone in Zones)
		{
			ArenaRefs.Instance.TinfraMan.CreateEnergyGridAndTeamForBaseOrBlocks(zone.Team);
			zone.SetColor(BaseManager.GetTeamColorInGame(zone.Team));
		}
	}

	/// <summary>
	/// Returns true at the first zone that is active, belongs to another team and contains the
	/// tile. Inactive zones, the team's own zones and an empty list all give false.
	/// </summary>
	public bool AmIExcludedFromHere(Coord here, int teamnum)
	{
		foreach (ExclusionZone zone in Zones)
		{
			if (zone.Active)
			{
				if (zone.Team != teamnum)
				{
					if (zone.Volume.Contains(here))
					{
						return true;
					}
				}
			}
		}
		return false;
	}
}
