/*
 * Turns the objects in the current map-maker scene into a MapData marked custom, so that reloading
 * it through MapLoader adds no defaults. CurrentLevelToMapData walks each active volume, spawn
 * square, base, pipe, fuel node, block, exclusion zone and trigger, converting each one with an
 * offset taken from the volumes' bounding rectangle; spawns and bases also get a middle column.
 * Blocks are sorted into plain, rotatable and shop lists, matching MapLoader's three block loops.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public static class MapSaver
{
    public static MapData CurrentLevelToMapData()
	{
        MapData map = new MapData();
        map.Custom = true;

        CoordRect block = GetBoundingCoordRect();
        // Middle column by integer division: a rectangle at x 2 with width 15 gives 2 + 7 = 9.
        int middle = block.Position.x + block.Size.x / 2;
        // Negated minimum corner of the bounding rectangle: a corner at (3, -1) gives (-3, 1).
        Coord newZero = Coord.Zero - block.MinCorner;

        
        if (GameOptionsButton.Instance != null)
        {
            map.GameOptions = GameOptionsButton.Instance.GameOptionsData;
        }
        else
        {
            map.GameOptions = Refs.Ref.GameOptions;
        }
       
        foreach (Volume vol in Object.FindObjectsOfType<Volume>())
        {
            if (vol.gameObject.activeInHierarchy)
            {
                map.Volumes.Add(new MapVolumeData(vol, newZero));
            }
        }
        foreach (MapMakerSpawnSquare square in Object.FindObjectsOfType<MapMakerSpawnSquare>())
        {
            if (square.gameObject.activeInHierarchy)
            {
                map.SpawnSquares.Add(square.GetData( newZero, middle));
            }
        }
        // Bases are numbered 0, 1, 2 and so on in the order found, counting only active ones.
        int x = 0;
        foreach (MapMakerBase mapbase in Object.FindObjectsOfType<MapMakerBase>())
        {
            if (mapbase.gameObject.activeInHierarchy)
            {
                map.SpawnPoints.Add(mapbase.GetData(x, newZero, middle));
                x++;
            }
        }
        foreach (MapMakerSegmentPipe pipe in Object.FindObjectsOfType<MapMakerSegmentPipe>())
        {
            if (pipe.gameObject.activeInHierarchy)
            {
                map.Pipes.Add(pipe.GetData(newZero));
            }
        }
        foreach (PowerNode fuelnode in Object.FindObjectsOfType<PowerNode>())
        {
            if (fuelnode.gameObject.activeInHierarchy)
            {
                Block block1 = fuelnode.GetComponent<Block>();
                map.FuelNodes.Add(new MapFuelNode(block1, newZero));
            }
        }
        foreach (MapMakerBlock guy in Object.FindObjectsOfType<MapMakerBlock>())
        {
            if (guy.gameObject.activeInHierarchy)
            {
                // Lazer blocks go to RotBlocks and indie shops go to Shops; MapLoader loads these
                // lists in separate loops.
                if (guy.WhatBlockAmI == MapEditorBlocks.Lazer)
                {
                    map.RotBlocks.Add(guy.GetDataRotateable(newZero));
                }
                else if (guy.WhatBlockAmI == MapEditorBlocks.IndieShop)
                {
                    map.Shops.Add(guy.GetShopData(newZero));
                }
                else
                {
                    map.MapBlocks.Add(guy.GetData(newZero));
                }
            }
        }
        foreach (MapMakerExclusionZone zone in Object.FindObjectsOfType<MapMakerExclusionZone>())
        {
            if (zone.gameObject.activeInHierarchy)
            {
                map.ExZones.Add(zone.GetData(newZero));
            }
        }
        foreach (MapMakerTriggerZone trigger in Object.FindObjectsOfType<MapMakerTriggerZone>())
        {
            if (trigger.gameObject.activeInHierarchy)
            {
                map.Triggers.Add(trigger.GetData(newZero));
            }
        }
        return map;
    }
    static CoordRect GetBoundingCoordRect()
    {
        List<CoordRect> rects = new List<CoordRect>();
        foreach (Volume vol in Object.FindObjectsOfType<Volume>())
        {
            rects.Add(new CoordRect(vol.transform));
        }
        return CoordRect.BoundsFromMany(rects);
    }
    /// <summary>
    /// Sorts spawn squares by O and renumbers them from 0, so O values 1, 3, 2 become 0, 2, 1 on
    /// the same squares. OrderBy is stable, so squares with equal O keep their list order.
    /// </summary>
    static void SetSpawnsOrders(MapData map)
	{
		if (map.SpawnSquares.Count > 0)
		{
			map.SpawnSquares = map.SpawnSquares.OrderBy(o => o.O).ToList();
			for (int i = 0; i < map.SpawnSquares.Count; i++)
			{
				map.SpawnSquares[i].O = i;
			}
		}
	}
}
