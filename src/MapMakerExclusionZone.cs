using UnityEngine;

/// <summary>
/// An exclusion zone in the map editor: a rectangle kept from one team, which can grow or shrink
/// over the match.
/// </summary>
public class MapMakerExclusionZone : MapMakerVolume
{
    public int Team = 1;
    public int Grow;
    public float GrowTime = 60;

    public MapExclusionZoneData GetData(Coord offset)
    {
        CoordRect bounds = new CoordRect(transform);
        bounds.Position += offset;
        return new MapExclusionZoneData() { Vol = bounds, T = MapData.MapEditorTeamNumsToActualTeamNums(Team), G = Grow, GT = GrowTime };
    }

    public void Deserialise(MapExclusionZoneData data)
    {
        Team = data.T;
        Grow = data.G;
        GrowTime = data.GT;
        SetTransformAfterDeserialise(data);
    }

    public override void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
        MapMakerElementInfoBox.Instance.AddIntChanger("Team", Team, 1, t => Team = t);
        MapMakerElementInfoBox.Instance.AddIntChanger("Grow", Grow, -99, g => Grow = g);
        MapMakerElementInfoBox.Instance.AddIntChanger("Grow time", Mathf.RoundToInt(GrowTime), 1, t => GrowTime = t);
    }
}
