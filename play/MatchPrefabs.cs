// The prefabs a match instantiates: blocks and their art, the base, energy balls and holes,
// lazer beams, players, and the screens shown over the arena. Art is a blank placeholder.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildMatchPrefabs(Prefabs p)
    {
        p.StaticEnergyBall = Make.Template<staticEnergyBall>("StaticEnergyBall").Fill("Sprite").gameObject;
        // The ordinary and shop groups get five holes; the lazer group gets one.
        p.Holegroup = HoleGroup("Holegroup", 5);
        p.LazerHolegroup = HoleGroup("LazerHolegroup", 1);
        p.ShopHolegroup = HoleGroup("ShopHolegroup", 5);
        p.Receptacles = Make.Template<Receptacles>("Receptacles").gameObject;
        p.EnergyBall = Make.Template<EnergyBall>("EnergyBall").Fill("Sprite").gameObject;

        p.BlockART_Wall = Art<BlockArt>("BlockART_Wall");
        p.BlockART_Pgen = Art<PgenArt>("BlockART_Pgen");
        p.BlockART_Lazer = Art<BlockArt>("BlockART_Lazer");
        p.BlockART_InertBlock = Art<BlockArt>("BlockART_InertBlock");
        p.BlockART_SuperInertBlock = Art<BlockArt>("BlockART_SuperInertBlock");
        IndieShopArt shopArt = Make.Template<IndieShopArt>("BlockART_IndieShop").Fill("HolesPos", "WarePos", "ShopPart", "FacingDownShopPart");
        // The shop art turns as a whole.
        shopArt.Rotator = shopArt.transform;
        p.BlockART_IndieShop = shopArt.gameObject;

        p.Wall = BlockPrefab<EnergyBlock>("Wall", Things.Wall).gameObject;
        p.WeakWall = BlockPrefab<Block>("WeakWall", Things.WeakWall).gameObject;
        p.SuperWall = BlockPrefab<Block>("SuperWall", Things.SuperWall).gameObject;
        Pgen pgen = BlockPrefab<Pgen>("Pgen", Things.Pgen).Fill("_BallMaker");
        p.Pgen = pgen.gameObject;
        Lazer lazer = BlockPrefab<Lazer>("Lazer", Things.Lazer).Fill("_LazerSoundDecider", "LazerStart", "LazerLoop");
        // The sound decider points back at its own lazer.
        lazer._LazerSoundDecider.Laza = lazer;
        // Among these prefabs, only the lazer can be rotated.
        lazer.GetComponent<Block>().Rotateable = true;
        p.Lazer = lazer.gameObject;
        p.EnergyPipe = EnergyPipe();
        p.FuelNode = FuelNode();
        p.IndieShop = IndieShop();

        p.LazerBeam = LazerBeam();
        DorreriaLazerHitEffect hit = Make.Template<DorreriaLazerHitEffect>("LazerBeamEnd").Fill("BeamEnd", "DamageSparks", "Sparks");
        p.LazerBeamEnd = hit.gameObject;
        p.Kamehameha = Make.Template("Kamehameha");
        p.DorreriaBlockSplosion = Splosion("DorreriaBlockSplosion");
        p.DorreriaPlayerSplosion = Splosion("DorreriaPlayerSplosion");
        p.Splosion = Make.Template("Splosion");
        p.PlayerDeath = Make.Template("PlayerDeath");
        p.Circlu = Make.Template<SpriteRenderer>("Circlu").gameObject;

        p.Volume = VolumePrefab();
        p.BaseCore = BaseCore();
        p.ExclusionZone = Make.Template<ExclusionZone>("ExclusionZone").Fill("Lren").gameObject;
        p.TriggerZone = Make.Template<TriggerZone>("TriggerZone").gameObject;

        p.Player = PlayerPrefab();
        p.Cursor = CursorPrefab();
        p.LazerGrrl = CharacterArt("LazerGrrl");
        p.RoboTron = CharacterArt("RoboTron");
        p.Ninjama = CharacterArt("Ninjama");
        p.Kingdog = CharacterArt("Kingdog");
        p.Sally = CharacterArt("Sally");
        p.Pig = CharacterArt("Pig");

        p.Versus = Make.Template("Versus");
        p.NewWinLose = NewWinLose();
        p.WinLoseMenu = MenuScreen<WinLoseMenuHandler>("WinLoseMenu", (h, s) => h.Menu = s);
        p.InGameMenu = MenuScreen<InMatchMenu>("InGameMenu", null);
        p.BlockerCanvas = Make.Template<BlockerCanvas>("BlockerCanvas").Fill("MessageDisplay").gameObject;
    }

    /// <summary>
    /// A row of holes, each with its sprite.
    /// </summary>
    static GameObject HoleGroup(string name, int holes)
    {
        ReceptacleGroup group = Make.Template<ReceptacleGroup>(name);
        for (int i = 0; i < holes; i++)
        {
            // Holes sit 0.3 apart along x, so five holes run from 0 to 1.2, the same offset as the
            // bank's RightMostHole.
            Make.Obj<HoleFade>("Hole" + i, group.transform).Fill("Spren").gameObject.At(i * 0.3f, 0);
        }
        return group.gameObject;
    }

    static GameObject Art<T>(string name) where T : BlockArt
    {
        T art = Make.Template<T>(name);
        art.BaseParts = new[] { Make.Obj<SpriteRenderer>("Base", art.transform) };
        art.HighLightParts = new[] { Make.Obj<SpriteRenderer>("HighLight", art.transform) };
        // The art turns as a whole and has one base and one highlight renderer.
        art.Rotator = art.transform;
        if (art is PgenArt pgenArt)
        {
            pgenArt.GlowPart = Make.Obj<SpriteRenderer>("Glow", art.transform);
        }
        return art.gameObject;
    }

    /// <summary>
    /// A block that players buy and place; its energy part (where it has one) carries lines to
    /// its neighbours.
    /// </summary>
    static T BlockPrefab<T>(string name, Things what) where T : Component
    {
        GameObject go = Make.Template(name);
        Block block = go.AddComponent<Block>();
        block.WhatAmI = what;
        // Enabled when placed: a block bought and held is not yet on the grids.
        block.enabled = false;
        go.AddComponent<Buyable>().WhatmAmI = what;
        if (typeof(T) == typeof(Block))
        {
            // That T is Block is only known at run time, hence the cast through Component.
            return (T)(Component)block;
        }
        // Any T other than Block becomes the block's energy part and gets its lines, so it has to
        // be an EnergyBlock.
        T energy = go.AddComponent<T>();
        block.Energon = energy as EnergyBlock;
        block.Energon.ConnectionLines = EnergyLines(go.transform);
        return energy;
    }

    static EnergyLines EnergyLines(Transform parent)
    {
        return Make.Obj<EnergyLines>("Lines", parent).Fill("Up", "Down", "Left", "Right");
    }

    static GameObject EnergyPipe()
    {
        EnergyBlock pipe = BlockPrefab<EnergyBlock>("EnergyPipe", Things.PipeSegment);
        pipe.GetComponent<Block>().SpawnArtOnAwake = false;
        pipe.GetComponent<Block>().SelfInit = true;
        // Unlike the other block prefabs, a pipe starts enabled, sets itself up, and spawns no
        // art.
        pipe.GetComponent<Block>().enabled = true;
        // A half of 0.5 puts the corners at (-0.5, -0.5) and (0.5, 0.5), which is one cell.
        Corners(pipe.transform, 0.5f);
        return pipe.gameObject;
    }

    static Corners Corners(Transform parent, float half)
    {
        Corners corners = parent.gameObject.AddComponent<Corners>();
        corners.TheCorners = new[]
        {
            Make.Obj("Corner0", parent).At(-half, -half).transform,
            Make.Obj("Corner1", parent).At(half, half).transform
        };
        return corners;
    }

    static GameObject FuelNode()
    {
        GameObject go = Make.Template("FuelNode");
        Block block = go.AddComponent<Block>();
        block.WhatAmI = Things.PowerNode;
        block.BlockType = BlockTypes.Power;
        block.SpawnArtOnAwake = false;
        PowerNode node = go.AddComponent<PowerNode>().Fill("Wobbler", "Light", "Normal", "Super", "Ultra");
        node.blok = block;
        // Only the Normal look shows at first.
        node.Super.gameObject.SetActive(false);
        node.Ultra.gameObject.SetActive(false);
        return go;
    }

    /// <summary>
    /// A shop standing on its own on the map: it sells from the banks its grid reaches.
    /// </summary>
    static GameObject IndieShop()
    {
        ShopEnergon energon = BlockPrefab<ShopEnergon>("IndieShop", Things.IndieShop);
        Block block = energon.GetComponent<Block>();
        block.BlockType = BlockTypes.Shop;
        block.SpawnArtOnAwake = false;
        Shop shop = energon.gameObject.AddComponent<Shop>();
        // Shop and block point at each other, as in BaseShop.
        shop._Block = block;
        block._Shop = shop;
        shop._EnergySlot = Make.Obj<EnergySlot>("EnergySlot", energon.transform).Fill("MyPipe", "BankEntryExitPos");
        return energon.gameObject;
    }

    static GameObject LazerBeam()
    {
        LazerBeam beam = Make.Template<LazerBeam>("LazerBeam").Fill("Ball", "BallRen", "BallFlare", "Beam", "LazerBeamLazerend");
        beam.Beam.Fill("MainBeam", "Glow");
        beam.BallFlare.Curve = AnimationCurve.Linear(0, 0, 1, 1);
        return beam.gameObject;
    }

    static GameObject Splosion(string name)
    {
        DorreriaParticleColourer p = Make.Template<DorreriaParticleColourer>(name);
        // All four lists share one empty array.
        p.RandomBetween2Colours = p.BaseColour = p.HighLightColour = p.RandomBetweenBaseColourAndWhite = new GameObject[0];
        return p.gameObject;
    }

    static GameObject VolumePrefab()
    {
        Volume volume = Make.Template<Volume>("Volume");
        volume.Floor = volume.gameObject.AddComponent<SpriteRenderer>();
        volume._Corners = Corners(volume.transform, 0.5f);
        return volume.gameObject;
    }

    /// <summary>
    /// A base, facing right from its wall cell: a column of eleven cells with three shops in the
    /// middle (pgen above the wall shop, lazer below), and behind it two energy outlets, a cell above and below the wall cell two
    /// cells back, where the map's pipes of its team start. Its bank stands behind it.
    /// </summary>
    static GameObject BaseCore()
    {
        Infrastructure infra = Make.Template<Infrastructure>("BaseCore").Fill("_Bank", "_IncomeGauge", "NoMoney", "NameText");
        Transform t = infra.transform;
        infra.BaseArt = Make.Obj<BlockArt>("BaseArt", t);
        infra.BaseArt.BaseParts = new[] { infra.BaseArt.gameObject.AddComponent<SpriteRenderer>() };
        infra.BaseArt.HighLightParts = new SpriteRenderer[0];
        infra.NoMoney.Sprite = infra.NoMoney.gameObject.AddComponent<SpriteRenderer>();
        infra._Bank.Fill("_Receptacles", "TopofHoles", "RightMostHole");
        // The bank stands at (-3, -1), behind the column.
        infra._Bank.gameObject.At(-3, -1);
        infra._Bank.TopofHoles.localPosition = new Vector3(0, 1.8f, 0);
        // 1.2 is where the fifth hole of a five-hole group sits.
        infra._Bank.RightMostHole.localPosition = new Vector3(1.2f, 0, 0);
        infra._IncomeGauge.Fill("Border", "BallsParent", "BallsParentDown");
        infra._IncomeGauge.CircleMeshes = new MeshRenderer[0];
        infra._IncomeGauge.Infra = infra;
        // A half of 5.5 gives corners from -5.5 to 5.5, which is 11 units on each side.
        infra._Corners = Corners(t, 5.5f);

        // The shops sit at y 1, 0 and -1: pgen above, wall in the middle, lazer below.
        infra.Shops = new[] { BaseShop(infra, Things.Pgen, 1), BaseShop(infra, Things.Wall, 0), BaseShop(infra, Things.Lazer, -1) };
        // The outlets sit at (-2, 1) and (-2, -1).
        infra.EnergyConnectionBlocks = new[] { Outlet(infra, 1), Outlet(infra, -1) };
        var walls = new System.Collections.Generic.List<Block>();
        // The walls fill y 2 to 4 and -4 to -2, above and below the shops, all at x 0.
        foreach (int y in new[] { -4, -3, -2, 2, 3, 4 })
        {
            Block wall = BasePart(infra, "InvincoWall" + y, Things.BorderWall, 0, y);
            // Only the walls set themselves up; the shops and outlets do not.
            wall.SelfInit = true;
            walls.Add(wall);
        }
        infra.InvincoWalls = walls.ToArray();
        return infra.gameObject;
    }

    /// <summary>
    /// A block of the base itself, at (x, y) from its core: it cannot be destroyed or picked up,
    /// and the base draws it.
    /// </summary>
    static Block BasePart(Infrastructure infra, string name, Things what, int x, int y)
    {
        Block block = Make.Obj<Block>(name, infra.transform);
        block.gameObject.At(x, y);
        block.WhatAmI = what;
        block.CannotDestroy = block.UnPickupable = true;
        block.SpawnArtOnAwake = false;
        // The border walls keep it: they belong to no player's team.
        block.TeamNum = PlayernumDecider.NeutralsTeamNum;
        block.Infra = infra;
        return block;
    }

    static Block BaseShop(Infrastructure infra, Things ware, int y)
    {
        Block block = BasePart(infra, "Shop" + ware, Things.Shop, 0, y);
        block.BlockType = BlockTypes.Shop;
        Shop shop = block.gameObject.AddComponent<Shop>();
        shop.WhatISell = ware;
        shop._Block = block;
        block._Shop = shop;
        shop._EnergySlot = Make.Obj<EnergySlot>("EnergySlot", block.transform).Fill("MyPipe", "BankEntryExitPos");
        return block;
    }

    /// <summary>
    /// An energy outlet of the base: its well sends balls from the bank along its pipe, and takes
    /// them in.
    /// </summary>
    static Block Outlet(Infrastructure infra, int y)
    {
        Block block = BasePart(infra, "Outlet" + y, Things.BankEnergyConnection, -2, y);
        // The base takes it off the grids itself when it dies.
        block.enabled = false;
        EnergyWell well = block.gameObject.AddComponent<EnergyWell>();
        well.Infra = infra;
        // The list starts empty rather than null.
        well.WaitingList = new System.Collections.Generic.List<EnergyBlock>();
        well.ConnectionLines = EnergyLines(block.transform);
        Pipe pipe = Make.Obj<Pipe>("Pipe", block.transform);
        // The pipe runs from the bank to the outlet.
        pipe.Path = new[] { infra._Bank.transform, block.transform };
        well.PathFromBank = pipe;
        block.Energon = well;
        return block;
    }

    static GameObject PlayerPrefab()
    {
        Player player = Make.Template<Player>("Player").Fill("NameDisplay", "Buy", "Sell", "Hurt", "Die", "PlaceBlock", "PickupBlock", "Negatory");
        player.NameDisplay.Fill("Name");
        Block block = player.gameObject.AddComponent<Block>();
        block.WhatAmI = Things.Player;
        block.SpawnArtOnAwake = false;
        // The player and its block point at each other, as do the move parts and the player below.
        block._Player = player;
        player._Block = block;
        player._Move = player.gameObject.AddComponent<Move>();
        player._Move._Player = player;
        player._FreeMove = player.gameObject.AddComponent<FreeMove>();
        player._FreeMove._Player = player;
        return player.gameObject;
    }

    static GameObject CursorPrefab()
    {
        Build build = Make.Template<Build>("Cursor").Fill("TractorBeam", "Reticle");
        build.TractorBeam.Fill("Ren");
        return build.gameObject;
    }

    static GameObject CharacterArt(string name)
    {
        SpineColourer art = Make.Template<SpineColourer>(name);
        art.BaseParts = new[] { Make.Obj<SpriteRenderer>("Body", art.transform) };
        art.HighLightParts = new[] { Make.Obj<SpriteRenderer>("Visor", art.transform) };
        Make.Obj<Spine.Unity.SkeletonAnimation>("Skeleton", art.transform);
        return art.gameObject;
    }

    static GameObject NewWinLose()
    {
        NewDorreriaUnityWinLose winLose = Make.Template<NewDorreriaUnityWinLose>("NewWinLose").Fill("Winner", "Loser", "Lazer");
        winLose.Lazer.Fill("MainBeam", "Glow");
        foreach (WinLoseAnimationParticipant side in new[] { winLose.Winner, winLose.Loser })
        {
            side.Fill("PlayerName", "RematchReady");
            side.RematchReady.Fill("Hey", "RematchReadyTxt", "IveGoneTxt", "_Scaler");
            side.RematchReady.IveGoneTxt.SetActive(false);
            side.RematchReady.gameObject.SetActive(false);
        }
        return winLose.gameObject;
    }

    /// <summary>
    /// A screen over the arena that builds its items with its own menu spawner, and takes the
    /// menu keys.
    /// </summary>
    static GameObject MenuScreen<T>(string name, System.Action<T, MenuSpawner> link) where T : Component
    {
        T screen = Make.Template<T>(name);
        MenuSpawner spawner = Make.Obj<MenuSpawner>("Menu", screen.transform).Fill("MenuParent", "LazerGrrlIcon", "SelectSFX", "ActivateSFX", "Negatory");
        // Each item steps 1.2 down from the one before.
        spawner.Offset = new Vector3(0, -1.2f, 0);
        screen.gameObject.AddComponent<MenuControls>().Spawner = spawner;
        // Only the win-lose screen stores its spawner; InGameMenu passes no link.
        link?.Invoke(screen, spawner);
        return screen.gameObject;
    }
}
