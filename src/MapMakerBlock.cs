/*
 * Turns a block placed in the editor into map data and back. The BlockThings table maps editor
 * kinds to Things in both directions, and the editor team is turned into the actual team number on
 * saving. Each of the three GetData methods gives a record of a different depth: plain, with
 * facing, or a shop with its ware. Deserialise sets setup so that Start keeps the loaded team
 * instead of taking one from the number keys.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A block placed in the map editor: its kind, team, facing (lazers) and ware (shops).
/// </summary>
public class MapMakerBlock : MapMakerElement
{
    public MapEditorBlocks WhatBlockAmI;
    public int Team = 1;
    public Direction Facing = Direction.Right;
    public ShopWares Ware;
    public SpriteRenderer Sprite;
    /// <summary>
    /// Not saved by Unity with the object; only Deserialise sets it.
    /// </summary>
    [System.NonSerialized]
    public bool OnNode;

    /// <summary>
    /// Set by Deserialise; Start then keeps the loaded team.
    /// </summary>
    bool setup;

    protected override void Start()
    {
        if (!setup)
        {
            // Only pieces not loaded from data take their team from the number keys.
            Team = NumKeysForTeam.setTeamNum(ImACopy, Team);
        }
        // The colour is set whether the piece was loaded or placed.
        SetColour();
        base.Start();
    }

    void SetColour()
    {
        if (Sprite != null)
        {
            Sprite.color = MapMakerBase.GetFakeTeamColorPalette(Team).BaseColour;
        }
    }

    /// <summary>
    /// What each editor block is in a map. Read either way; anything not listed is a wall.
    /// </summary>
    static readonly Dictionary<MapEditorBlocks, Things> BlockThings = new Dictionary<MapEditorBlocks, Things>
    {
        { MapEditorBlocks.Barrier, Things.WeakWall },
        { MapEditorBlocks.SuperBarrier, Things.SuperWall },
        { MapEditorBlocks.Wall, Things.Wall },
        { MapEditorBlocks.Reactor, Things.Pgen },
        { MapEditorBlocks.Lazer, Things.Lazer },
        { MapEditorBlocks.IndieShop, Things.IndieShop },
    };

    /// <summary>
    /// Reactor gives Pgen; a kind missing from the table gives Wall.
    /// </summary>
    static Things ToThing(MapEditorBlocks block)
    {
        return BlockThings.TryGetValue(block, out Things thing) ? thing : Things.Wall;
    }

    /// <summary>
    /// A linear search that returns the first match. Each Things in the table appears once, so
    /// listed kinds come back unchanged, and any other Things becomes the Wall block.
    /// </summary>
    static MapEditorBlocks FromThing(Things thing)
    {
        foreach (KeyValuePair<MapEditorBlocks, Things> pair in BlockThings)
        {
            if (pair.Value == thing)
            {
                return pair.Key;
            }
        }
        return MapEditorBlocks.Wall;
    }

    public MapBlock GetData(Coord offset)
    {
        // The position is the root's cell plus the offset.
        return new MapBlock(new Coord(Root.position) + offset, ToThing(WhatBlockAmI)) { Tm = MapData.MapEditorTeamNumsToActualTeamNums(Team) };
    }

    public MapBlockFacing GetDataRotateable(Coord offset)
    {
        return new MapBlockFacing(new Coord(Root.position) + offset, ToThing(WhatBlockAmI)) { Tm = MapData.MapEditorTeamNumsToActualTeamNums(Team), NF = Facing };
    }

    public MapBlockShop GetShopData(Coord offset)
    {
        return new MapBlockShop(new Coord(Root.position) + offset, ToThing(WhatBlockAmI)) { Tm = MapData.MapEditorTeamNumsToActualTeamNums(Team), NF = Facing, W = Ware };
    }

    public void Deserialise(MapBlock data, bool hasnode)
    {
        Root.position = data.GetPosition().ToVec3(0);
        WhatBlockAmI = FromThing(data.T);
        Team = data.Tm;
        // With no facing in the data, Facing keeps its current value, Right by default.
        int? facing = data.GetFacing();
        if (facing.HasValue)
        {
            Facing = (Direction)facing.Value;
        }
        OnNode = hasnode;
        setup = true;
    }

    public void Deserialise(MapBlockShop data)
    {
        // A shop is loaded as not on a node, and its ware is copied after.
        Deserialise(data, false);
        Ware = data.W;
    }

    public override void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
        MapMakerElementInfoBox.Instance.AddEnumChanger("Block", (int)WhatBlockAmI, b => WhatBlockAmI = (MapEditorBlocks)b, Tools.EnumToStringArray(typeof(MapEditorBlocks)));
        // Team may go down to -1, and only a team change recolours the sprite.
        MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, -1, t => { Team = t; SetColour(); });
        MapMakerElementInfoBox.Instance.AddEnumChanger("Facing", (int)Facing, f => Facing = (Direction)f, Tools.EnumToStringArray(typeof(Direction)));
        // All four changers are shown whatever the block's kind.
        MapMakerElementInfoBox.Instance.AddEnumChanger("Ware", (int)Ware, w => Ware = (ShopWares)w, Tools.EnumToStringArray(typeof(ShopWares)));
    }
}
