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
    [System.NonSerialized]
    public bool OnNode;

    bool setup;

    protected override void Start()
    {
        if (!setup)
        {
            Team = NumKeysForTeam.setTeamNum(ImACopy, Team);
        }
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

    static Things ToThing(MapEditorBlocks block)
    {
        switch (block)
        {
            case MapEditorBlocks.Barrier:
                return Things.WeakWall;
            case MapEditorBlocks.SuperBarrier:
                return Things.SuperWall;
            case MapEditorBlocks.Reactor:
                return Things.Pgen;
            case MapEditorBlocks.Lazer:
                return Things.Lazer;
            case MapEditorBlocks.IndieShop:
                return Things.IndieShop;
            default:
                return Things.Wall;
        }
    }

    static MapEditorBlocks FromThing(Things thing)
    {
        switch (thing)
        {
            case Things.WeakWall:
                return MapEditorBlocks.Barrier;
            case Things.SuperWall:
                return MapEditorBlocks.SuperBarrier;
            case Things.Pgen:
                return MapEditorBlocks.Reactor;
            case Things.Lazer:
                return MapEditorBlocks.Lazer;
            case Things.IndieShop:
                return MapEditorBlocks.IndieShop;
            default:
                return MapEditorBlocks.Wall;
        }
    }

    public MapBlock GetData(Coord offset)
    {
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
        Deserialise(data, false);
        Ware = data.W;
    }

    public override void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
        MapMakerElementInfoBox.Instance.AddEnumChanger("Block", (int)WhatBlockAmI, b => WhatBlockAmI = (MapEditorBlocks)b, Tools.EnumToStringArray(typeof(MapEditorBlocks)));
        MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, -1, t => { Team = t; SetColour(); });
        MapMakerElementInfoBox.Instance.AddEnumChanger("Facing", (int)Facing, f => Facing = (Direction)f, Tools.EnumToStringArray(typeof(Direction)));
        MapMakerElementInfoBox.Instance.AddEnumChanger("Ware", (int)Ware, w => Ware = (ShopWares)w, Tools.EnumToStringArray(typeof(ShopWares)));
    }
}
