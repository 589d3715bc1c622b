using UnityEngine;

/// <summary>
/// A base in the map editor, shown by its infrastructure in the team's colours; its energy
/// connection cells take pipes of its team.
/// </summary>
public class MapMakerBase : MapMakerElement
{
    public Infrastructure Infra;
    public int Team = 1;
    public Direction Facing = Direction.Right;
    public int StartingEnergy = Constants.DefaultStartingEnergyAmount;

    bool setup;

    protected override void Start()
    {
        if (!setup)
        {
            Team = NumKeysForTeam.setTeamNum(ImACopy, Team);
            Show();
        }
        base.Start();
    }

    /// <summary>
    /// The colour index that a team has in the editor: editor team 0 (power nodes) is neutral,
    /// -1 is everyone's, 1 up take the players' colours from 0.
    /// </summary>
    public static int GetFakeTeamColor(int team)
    {
        int actual = MapData.MapEditorTeamNumsToActualTeamNums(team);
        if (actual == PlayernumDecider.NeutralsTeamNum)
        {
            return Constants.NeutralPlayerColorPaletteIndex;
        }
        if (actual == PlayernumDecider.TargetDummyTeamNum)
        {
            return PlayernumDecider.TargetDummyTeamNum;
        }
        return Mathf.Max(0, actual - 1);
    }

    public static ColourPalette GetFakeTeamColorPalette(int team)
    {
        return Refs.Ref._playerColours.GetPalette(GetFakeTeamColor(team));
    }

    public MapBase GetData(int id, Coord offset, int middle)
    {
        Coord pos = new Coord(Root.position);
        return new MapBase(pos + offset, MapData.MapEditorTeamNumsToActualTeamNums(Team), Facing, pos.x > middle ? LeftRight.Right : LeftRight.Left, id) { NE = StartingEnergy };
    }

    public void Deserialise(MapBase data)
    {
        Root.position = data.Wall.ToVec3(0);
        Team = data.T;
        Facing = data.Face;
        StartingEnergy = data.GetStartingEnergy();
        setup = true;
        Show();
    }

    /// <summary>
    /// Draws the base and marks its connection cells in the pipe grid.
    /// </summary>
    void Show()
    {
        Infra.Init(new MapBase(new Coord(Root.position), Team, Facing, LeftRight.Left, 0) { NE = StartingEnergy });
        Infra.Initialise(GetFakeTeamColorPalette(Team), true);
        foreach (Block b in Infra.EnergyConnectionBlocks)
        {
            MapMakerPipeGrid.Instance.Bases[new Coord(b.transform.position)] = Team;
        }
    }

    public override void BeginMovementOthers()
    {
        base.BeginMovementOthers();
        foreach (Block b in Infra.EnergyConnectionBlocks)
        {
            MapMakerPipeGrid.Instance.Bases.Remove(new Coord(b.transform.position));
        }
    }

    public override void EndMovementOthers()
    {
        foreach (Block b in Infra.EnergyConnectionBlocks)
        {
            MapMakerPipeGrid.Instance.Bases[new Coord(b.transform.position)] = Team;
        }
    }

    public override void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
        MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, 1, t => Team = t);
        MapMakerElementInfoBox.Instance.AddEnumChanger("Facing", (int)Facing, f => Facing = (Direction)f, Tools.EnumToStringArray(typeof(Direction)));
        MapMakerElementInfoBox.Instance.AddIntChanger("Energy", StartingEnergy, 0, e => StartingEnergy = e);
    }
}
