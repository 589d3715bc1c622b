/// <summary>
/// Holds built-in arena layouts as JSON strings and turns a DefaultMapType into a display name, a
/// layout string or a deserialized MatchMapData. GetDefaultMap picks one of the static string
/// fields for each enum value it covers, and MatchMapDataFromMapType passes that string through
/// MapSerializer.DeSerializeMap, so the switch and the fields must stay in step. GetDefaultMapName
/// covers a different set of values: Random and Procedural have names but no layout, and Arena has
/// a layout but gets its name from the fallback. The layout fields are public, non-readonly statics
/// shared by every caller.
/// </summary>
public static class DefaultMapData
{
    /// <summary>
    /// Builds the match description in one step: the enum value is stored as MapType, and the
    /// layout string from GetDefaultMap is deserialized into MapData. For ArenaSuper, for example,
    /// the Super string is parsed. For Random, Procedural, Custom or any other value without a case
    /// in GetDefaultMap, the value handed to DeSerializeMap is null.
    /// </summary>
    public static MatchMapData MatchMapDataFromMapType(DefaultMapType maptype)
    {
        return new MatchMapData()
        {
            MapType = maptype,
            MapData = MapSerializer.DeSerializeMap(DefaultMapData.GetDefaultMap(maptype))
        };

    }

    /// <summary>
    /// Returns Constants.SceneName_Arena for every input. The null branch and the final return name
    /// the same scene, so the argument never changes the result.
    /// </summary>
    public static string DefaultMapToSceneName(MatchMapData matchmapdata)
    {
        if (matchmapdata == null)
        {
            return Constants.SceneName_Arena;
        }


        return Constants.SceneName_Arena;
    }

    /// <summary>
    /// Gives the text shown for a map type. Values with no case, including Arena itself and Custom,
    /// fall through to "Arena"; for example, DefaultMapType.Custom yields "Arena". Random and
    /// Procedural get names here even though GetDefaultMap has no layout for them.
    /// </summary>
    public static string GetDefaultMapName(DefaultMapType whichone)
    {
        switch (whichone)
        {
            case DefaultMapType.ArenaWithWall:
                return "Wall Arena";
            case DefaultMapType.ArenaBomberman:
                return "Bomberman";
            case DefaultMapType.ArenaMineCraft:
                return "Minecraft";
            case DefaultMapType.ArenaCentreNodes:
                return "Centre";
            case DefaultMapType.ArenaDiagonal:
                return "Diagonal";
            case DefaultMapType.ArenaSidewar:
                return "Sidewar";
            case DefaultMapType.ArenaSuper:
                return "Super";
            case DefaultMapType.Random:
                return "Random each round";
            case DefaultMapType.Procedural:
                return "Procedural Arena";
        }

        return "Arena";

    }

    /// <summary>
    /// Returns the current value of the matching static field, so assigning a new string to a field
    /// changes what later calls return. Enum names and field names differ (ArenaMineCraft maps to
    /// MineCraft and ArenaCentreNodes to CentreNodes), so adding a map means adding both a field
    /// and a case here.
    /// </summary>
    public static string GetDefaultMap(DefaultMapType whichone)
    {
        switch (whichone)
        {
            case DefaultMapType.Arena:
                return Arena;
            case DefaultMapType.ArenaWithWall:
                return ArenaWithWall;
            case DefaultMapType.ArenaBomberman:
                return Bomberman;
            case DefaultMapType.ArenaMineCraft:
                return MineCraft;
            case DefaultMapType.ArenaCentreNodes:
                return CentreNodes;
            case DefaultMapType.ArenaDiagonal:
                return Diagonal;
            case DefaultMapType.ArenaSidewar:
                return Sidewar;
            case DefaultMapType.ArenaSuper:
                return Super;
        }

        // Reached by every type not listed above, such as Random, Procedural or Custom. Callers
        // get null rather than an exception, so a null result is how they can tell that no
        // built-in layout exists.
        return null;
    }

    /// <summary>
    /// Has only a FuelNodes list, each node with X, Y and P of 0, and no MapBlocks key at all,
    /// whereas every other layout here carries a MapBlocks array, even if empty. Nodes sit at rows
    /// 2 and 8 on columns 3, 6, 8, 10 and 13, plus row 5 on columns 6, 8 and 10.
    /// </summary>
    public static string Arena = "{ \"FuelNodes\":[{\"X\":6,\"Y\":8,\"P\":0},{\"X\":13,\"Y\":8,\"P\":0},{\"X\":8,\"Y\":8,\"P\":0},{\"X\":3,\"Y\":8,\"P\":0},{\"X\":6,\"Y\":5,\"P\":0},{\"X\":6,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":2,\"P\":0},{\"X\":3,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":8,\"P\":0},{\"X\":10,\"Y\":5,\"P\":0},{\"X\":13,\"Y\":2,\"P\":0},{\"X\":8,\"Y\":2,\"P\":0},{\"X\":8,\"Y\":5,\"P\":0}]}";

    /// <summary>
    /// Has the same thirteen fuel nodes as Arena, plus eleven MapBlocks with T 4 that fill column
    /// X=8 from Y=0 to Y=10, one block per row.
    /// </summary>
    public static string ArenaWithWall = "{ \"FuelNodes\":[{\"X\":6,\"Y\":8,\"P\":0},{\"X\":13,\"Y\":8,\"P\":0},{\"X\":8,\"Y\":8,\"P\":0},{\"X\":3,\"Y\":8,\"P\":0},{\"X\":6,\"Y\":5,\"P\":0},{\"X\":6,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":2,\"P\":0},{\"X\":3,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":8,\"P\":0},{\"X\":10,\"Y\":5,\"P\":0},{\"X\":13,\"Y\":2,\"P\":0},{\"X\":8,\"Y\":2,\"P\":0},{\"X\":8,\"Y\":5,\"P\":0}],\"MapBlocks\":[{\"X\":8,\"Y\":0,\"T\":4},{\"X\":8,\"Y\":1,\"T\":4},{\"X\":8,\"Y\":3,\"T\":4},{\"X\":8,\"Y\":5,\"T\":4},{\"X\":8,\"Y\":6,\"T\":4},{\"X\":8,\"Y\":7,\"T\":4},{\"X\":8,\"Y\":10,\"T\":4},{\"X\":8,\"Y\":2,\"T\":4},{\"X\":8,\"Y\":9,\"T\":4},{\"X\":8,\"Y\":8,\"T\":4},{\"X\":8,\"Y\":4,\"T\":4}]}";

    /// <summary>
    /// Blocks every cell from X 4 to 12 across Y 0 to 10 except those where both X and Y are odd,
    /// using full columns at X 4, 6, 8, 10 and 12 and single blocks at odd X on even rows, all with
    /// T 4. Fuel nodes fill exactly those twenty open odd/odd cells, plus (3,9) and (13,9) outside
    /// the blocked area.
    /// </summary>
    public static string Bomberman =  "{ \"FuelNodes\":[{\"X\":13,\"Y\":9,\"P\":0},{\"X\":3,\"Y\":9,\"P\":0},{\"X\":11,\"Y\":1,\"P\":0},{\"X\":7,\"Y\":1,\"P\":0},{\"X\":9,\"Y\":5,\"P\":0},{\"X\":5,\"Y\":1,\"P\":0},{\"X\":11,\"Y\":7,\"P\":0},{\"X\":5,\"Y\":3,\"P\":0},{\"X\":11,\"Y\":9,\"P\":0},{\"X\":7,\"Y\":9,\"P\":0},{\"X\":7,\"Y\":7,\"P\":0},{\"X\":9,\"Y\":9,\"P\":0},{\"X\":9,\"Y\":7,\"P\":0},{\"X\":11,\"Y\":5,\"P\":0},{\"X\":9,\"Y\":1,\"P\":0},{\"X\":5,\"Y\":7,\"P\":0},{\"X\":11,\"Y\":3,\"P\":0},{\"X\":5,\"Y\":5,\"P\":0},{\"X\":9,\"Y\":3,\"P\":0},{\"X\":7,\"Y\":3,\"P\":0},{\"X\":5,\"Y\":9,\"P\":0},{\"X\":7,\"Y\":5,\"P\":0}],\"MapBlocks\":[{\"X\":5,\"Y\":2,\"T\":4},{\"X\":7,\"Y\":2,\"T\":4},{\"X\":9,\"Y\":2,\"T\":4},{\"X\":11,\"Y\":2,\"T\":4},{\"X\":11,\"Y\":4,\"T\":4},{\"X\":9,\"Y\":4,\"T\":4},{\"X\":7,\"Y\":4,\"T\":4},{\"X\":5,\"Y\":4,\"T\":4},{\"X\":5,\"Y\":6,\"T\":4},{\"X\":7,\"Y\":6,\"T\":4},{\"X\":9,\"Y\":6,\"T\":4},{\"X\":11,\"Y\":6,\"T\":4},{\"X\":11,\"Y\":8,\"T\":4},{\"X\":9,\"Y\":8,\"T\":4},{\"X\":7,\"Y\":8,\"T\":4},{\"X\":5,\"Y\":8,\"T\":4},{\"X\":12,\"Y\":0,\"T\":4},{\"X\":12,\"Y\":1,\"T\":4},{\"X\":12,\"Y\":3,\"T\":4},{\"X\":12,\"Y\":5,\"T\":4},{\"X\":12,\"Y\":6,\"T\":4},{\"X\":12,\"Y\":7,\"T\":4},{\"X\":12,\"Y\":10,\"T\":4},{\"X\":12,\"Y\":2,\"T\":4},{\"X\":12,\"Y\":9,\"T\":4},{\"X\":12,\"Y\":8,\"T\":4},{\"X\":12,\"Y\":4,\"T\":4},{\"X\":10,\"Y\":4,\"T\":4},{\"X\":10,\"Y\":8,\"T\":4},{\"X\":10,\"Y\":9,\"T\":4},{\"X\":10,\"Y\":2,\"T\":4},{\"X\":10,\"Y\":10,\"T\":4},{\"X\":10,\"Y\":7,\"T\":4},{\"X\":10,\"Y\":6,\"T\":4},{\"X\":10,\"Y\":5,\"T\":4},{\"X\":10,\"Y\":3,\"T\":4},{\"X\":10,\"Y\":1,\"T\":4},{\"X\":10,\"Y\":0,\"T\":4},{\"X\":4,\"Y\":0,\"T\":4},{\"X\":4,\"Y\":1,\"T\":4},{\"X\":4,\"Y\":3,\"T\":4},{\"X\":4,\"Y\":5,\"T\":4},{\"X\":4,\"Y\":6,\"T\":4},{\"X\":4,\"Y\":7,\"T\":4},{\"X\":4,\"Y\":10,\"T\":4},{\"X\":4,\"Y\":2,\"T\":4},{\"X\":4,\"Y\":9,\"T\":4},{\"X\":4,\"Y\":8,\"T\":4},{\"X\":4,\"Y\":4,\"T\":4},{\"X\":6,\"Y\":4,\"T\":4},{\"X\":6,\"Y\":8,\"T\":4},{\"X\":6,\"Y\":9,\"T\":4},{\"X\":6,\"Y\":2,\"T\":4},{\"X\":6,\"Y\":10,\"T\":4},{\"X\":6,\"Y\":7,\"T\":4},{\"X\":6,\"Y\":6,\"T\":4},{\"X\":6,\"Y\":5,\"T\":4},{\"X\":6,\"Y\":3,\"T\":4},{\"X\":6,\"Y\":1,\"T\":4},{\"X\":6,\"Y\":0,\"T\":4},{\"X\":8,\"Y\":0,\"T\":4},{\"X\":8,\"Y\":1,\"T\":4},{\"X\":8,\"Y\":3,\"T\":4},{\"X\":8,\"Y\":5,\"T\":4},{\"X\":8,\"Y\":6,\"T\":4},{\"X\":8,\"Y\":7,\"T\":4},{\"X\":8,\"Y\":10,\"T\":4},{\"X\":8,\"Y\":2,\"T\":4},{\"X\":8,\"Y\":9,\"T\":4},{\"X\":8,\"Y\":8,\"T\":4},{\"X\":8,\"Y\":4,\"T\":4}]}";

    /// <summary>
    /// Blocks the whole rectangle X 5–11, Y 0–10, one entry per cell (77 blocks, all T 4). Twelve
    /// fuel nodes at X 6, 8 and 10 on rows 1, 3, 7 and 9 therefore share cells with blocks. The
    /// other four nodes sit outside it at (3,1), (3,9), (13,1) and (13,9).
    /// </summary>
    public static string MineCraft =   "{\"FuelNodes\":[{\"X\":8,\"Y\":1,\"P\":0},{\"X\":6,\"Y\":1,\"P\":0},{\"X\":10,\"Y\":1,\"P\":0},{\"X\":10,\"Y\":3,\"P\":0},{\"X\":6,\"Y\":3,\"P\":0},{\"X\":8,\"Y\":3,\"P\":0},{\"X\":10,\"Y\":7,\"P\":0},{\"X\":6,\"Y\":7,\"P\":0},{\"X\":8,\"Y\":7,\"P\":0},{\"X\":8,\"Y\":9,\"P\":0},{\"X\":6,\"Y\":9,\"P\":0},{\"X\":10,\"Y\":9,\"P\":0},{\"X\":13,\"Y\":9,\"P\":0},{\"X\":13,\"Y\":1,\"P\":0},{\"X\":3,\"Y\":1,\"P\":0},{\"X\":3,\"Y\":9,\"P\":0}],\"MapBlocks\":[{\"X\":9,\"Y\":6,\"T\":4},{\"X\":10,\"Y\":5,\"T\":4},{\"X\":5,\"Y\":5,\"T\":4},{\"X\":8,\"Y\":4,\"T\":4},{\"X\":8,\"Y\":8,\"T\":4},{\"X\":11,\"Y\":0,\"T\":4},{\"X\":6,\"Y\":10,\"T\":4},{\"X\":8,\"Y\":9,\"T\":4},{\"X\":11,\"Y\":9,\"T\":4},{\"X\":9,\"Y\":4,\"T\":4},{\"X\":6,\"Y\":8,\"T\":4},{\"X\":6,\"Y\":3,\"T\":4},{\"X\":9,\"Y\":1,\"T\":4},{\"X\":10,\"Y\":3,\"T\":4},{\"X\":7,\"Y\":4,\"T\":4},{\"X\":5,\"Y\":9,\"T\":4},{\"X\":6,\"Y\":6,\"T\":4},{\"X\":5,\"Y\":8,\"T\":4},{\"X\":8,\"Y\":2,\"T\":4},{\"X\":9,\"Y\":5,\"T\":4},{\"X\":11,\"Y\":7,\"T\":4},{\"X\":7,\"Y\":0,\"T\":4},{\"X\":7,\"Y\":10,\"T\":4},{\"X\":5,\"Y\":0,\"T\":4},{\"X\":7,\"Y\":9,\"T\":4},{\"X\":8,\"Y\":10,\"T\":4},{\"X\":6,\"Y\":9,\"T\":4},{\"X\":8,\"Y\":7,\"T\":4},{\"X\":6,\"Y\":7,\"T\":4},{\"X\":5,\"Y\":7,\"T\":4},{\"X\":7,\"Y\":1,\"T\":4},{\"X\":6,\"Y\":0,\"T\":4},{\"X\":5,\"Y\":4,\"T\":4},{\"X\":7,\"Y\":8,\"T\":4},{\"X\":10,\"Y\":1,\"T\":4},{\"X\":5,\"Y\":1,\"T\":4},{\"X\":10,\"Y\":7,\"T\":4},{\"X\":6,\"Y\":5,\"T\":4},{\"X\":10,\"Y\":4,\"T\":4},{\"X\":9,\"Y\":9,\"T\":4},{\"X\":5,\"Y\":6,\"T\":4},{\"X\":7,\"Y\":2,\"T\":4},{\"X\":10,\"Y\":2,\"T\":4},{\"X\":9,\"Y\":0,\"T\":4},{\"X\":11,\"Y\":6,\"T\":4},{\"X\":11,\"Y\":10,\"T\":4},{\"X\":6,\"Y\":1,\"T\":4},{\"X\":7,\"Y\":3,\"T\":4},{\"X\":11,\"Y\":8,\"T\":4},{\"X\":5,\"Y\":10,\"T\":4},{\"X\":9,\"Y\":8,\"T\":4},{\"X\":11,\"Y\":2,\"T\":4},{\"X\":6,\"Y\":2,\"T\":4},{\"X\":6,\"Y\":4,\"T\":4},{\"X\":10,\"Y\":9,\"T\":4},{\"X\":9,\"Y\":3,\"T\":4},{\"X\":8,\"Y\":6,\"T\":4},{\"X\":8,\"Y\":5,\"T\":4},{\"X\":7,\"Y\":6,\"T\":4},{\"X\":5,\"Y\":3,\"T\":4},{\"X\":9,\"Y\":7,\"T\":4},{\"X\":5,\"Y\":2,\"T\":4},{\"X\":8,\"Y\":3,\"T\":4},{\"X\":11,\"Y\":4,\"T\":4},{\"X\":9,\"Y\":10,\"T\":4},{\"X\":8,\"Y\":1,\"T\":4},{\"X\":11,\"Y\":1,\"T\":4},{\"X\":11,\"Y\":5,\"T\":4},{\"X\":10,\"Y\":6,\"T\":4},{\"X\":10,\"Y\":10,\"T\":4},{\"X\":10,\"Y\":8,\"T\":4},{\"X\":8,\"Y\":0,\"T\":4},{\"X\":10,\"Y\":0,\"T\":4},{\"X\":7,\"Y\":7,\"T\":4},{\"X\":11,\"Y\":3,\"T\":4},{\"X\":7,\"Y\":5,\"T\":4},{\"X\":9,\"Y\":2,\"T\":4}]}";

    /// <summary>
    /// Packs nine fuel nodes into the 3×3 square X 7–9, Y 4–6 and adds two lone nodes at (13,2) and
    /// (3,8). The MapBlocks array is present but empty.
    /// </summary>
    public static string CentreNodes = "{ \"FuelNodes\":[{\"X\":8,\"Y\":4,\"P\":0},{\"X\":7,\"Y\":5,\"P\":0},{\"X\":7,\"Y\":4,\"P\":0},{\"X\":13,\"Y\":2,\"P\":0},{\"X\":9,\"Y\":4,\"P\":0},{\"X\":8,\"Y\":6,\"P\":0},{\"X\":8,\"Y\":5,\"P\":0},{\"X\":9,\"Y\":5,\"P\":0},{\"X\":9,\"Y\":6,\"P\":0},{\"X\":3,\"Y\":8,\"P\":0},{\"X\":7,\"Y\":6,\"P\":0}],\"MapBlocks\":[]}";

    /// <summary>
    /// Has seven fuel nodes at (8,0), (8,5), (8,10), (5,3), (5,7), (11,3) and (11,7), plus two at
    /// opposite corners, (3,9) and (13,1). The MapBlocks array is empty.
    /// </summary>
    public static string Diagonal = "{ \"FuelNodes\":[{\"X\":8,\"Y\":5,\"P\":0},{\"X\":8,\"Y\":0,\"P\":0},{\"X\":8,\"Y\":10,\"P\":0},{\"X\":5,\"Y\":7,\"P\":0},{\"X\":5,\"Y\":3,\"P\":0},{\"X\":3,\"Y\":9,\"P\":0},{\"X\":11,\"Y\":7,\"P\":0},{\"X\":11,\"Y\":3,\"P\":0},{\"X\":13,\"Y\":1,\"P\":0}],\"MapBlocks\":[]}";

    /// <summary>
    /// Places fuel nodes along rows 1 and 9 from X 6 to 10, plus the four cells (3,1), (3,9),
    /// (13,1) and (13,9). A 3×3 block of T 4 covers X 7–9, Y 4–6, between the two rows.
    /// </summary>
    public static string Sidewar = "{ \"FuelNodes\":[{\"X\":7,\"Y\":1,\"P\":0},{\"X\":8,\"Y\":1,\"P\":0},{\"X\":9,\"Y\":1,\"P\":0},{\"X\":9,\"Y\":9,\"P\":0},{\"X\":8,\"Y\":9,\"P\":0},{\"X\":7,\"Y\":9,\"P\":0},{\"X\":10,\"Y\":9,\"P\":0},{\"X\":6,\"Y\":9,\"P\":0},{\"X\":6,\"Y\":1,\"P\":0},{\"X\":10,\"Y\":1,\"P\":0},{\"X\":13,\"Y\":1,\"P\":0},{\"X\":13,\"Y\":9,\"P\":0},{\"X\":3,\"Y\":9,\"P\":0},{\"X\":3,\"Y\":1,\"P\":0}],\"MapBlocks\":[{\"X\":9,\"Y\":4,\"T\":4},{\"X\":8,\"Y\":4,\"T\":4},{\"X\":7,\"Y\":4,\"T\":4},{\"X\":7,\"Y\":5,\"T\":4},{\"X\":8,\"Y\":5,\"T\":4},{\"X\":9,\"Y\":5,\"T\":4},{\"X\":9,\"Y\":6,\"T\":4},{\"X\":8,\"Y\":6,\"T\":4},{\"X\":7,\"Y\":6,\"T\":4}]}";

    /// <summary>
    /// Of the layouts returned by GetDefaultMap, this is the only one with P values other than 0 or
    /// block types other than 4. Nodes at (8,2) and (8,8) have P 1, and each is ringed on four
    /// sides by T 4 blocks. The node at (8,5) has P 2 and is ringed by T 5 blocks at (7,5), (8,4),
    /// (9,5) and (8,6). The four outer nodes at X 3 and 13 have P 0.
    /// </summary>
    public static string Super = "{\"FuelNodes\":[{\"X\":13,\"Y\":2,\"P\":0},{\"X\":13,\"Y\":8,\"P\":0},{\"X\":3,\"Y\":2,\"P\":0},{\"X\":8,\"Y\":2,\"P\":1},{\"X\":8,\"Y\":5,\"P\":2},{\"X\":8,\"Y\":8,\"P\":1},{\"X\":3,\"Y\":8,\"P\":0}],\"MapBlocks\":[{\"X\":9,\"Y\":2,\"T\":4},{\"X\":8,\"Y\":1,\"T\":4},{\"X\":7,\"Y\":2,\"T\":4},{\"X\":8,\"Y\":3,\"T\":4},{\"X\":9,\"Y\":8,\"T\":4},{\"X\":8,\"Y\":9,\"T\":4},{\"X\":7,\"Y\":8,\"T\":4},{\"X\":7,\"Y\":5,\"T\":5},{\"X\":8,\"Y\":4,\"T\":5},{\"X\":9,\"Y\":5,\"T\":5},{\"X\":8,\"Y\":7,\"T\":4},{\"X\":8,\"Y\":6,\"T\":5}]}";

    /// <summary>
    /// Uses a fuller shape than the layouts above: Name, Custom, Mir, GameOptions, Volumes,
    /// SpawnSquares, SpawnPoints and Pipes (some at negative coordinates), then FuelNodes,
    /// MapBlocks with an extra Tm value, and empty RotBlocks, ExZones and Shops arrays. Its
    /// thirteen fuel nodes are the same cells as Arena's. No case in GetDefaultMap returns this
    /// field.
    /// </summary>
    public static string Practice = "{\"Name\":\"practiceRoom\",\"Custom\":true,\"Mir\":false,\"GameOptions\":{\"MaxLazerSize\":2,\"RotateLazers\":false,\"ExclusionZonesGoOnDeath\":true,\"BlocksGoOnDeath\":false},\"Volumes\":[{\"Vol\":{\"Position\":{\"x\":0,\"y\":0},\"Size\":{\"x\":1,\"y\":1}}},{\"Vol\":{\"Position\":{\"x\":1,\"y\":0},\"Size\":{\"x\":15,\"y\":11}}}],\"SpawnSquares\":[{\"P\":{\"x\":2,\"y\":5},\"T\":1,\"O\":0,\"LR\":0}],\"SpawnPoints\":[{\"T\":1,\"O\":0,\"LR\":0,\"Wall\":{\"x\":0,\"y\":5},\"Face\":3,\"NE\":15,\"AJ\":true}],\"Pipes\":[{\"Pos\":{\"x\":3,\"y\":-1},\"T\":1,\"Dcon\":\"DR\"},{\"Pos\":{\"x\":2,\"y\":-1},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":1,\"y\":-1},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":0,\"y\":-1},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":-1,\"y\":-1},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":-2,\"y\":-1},\"T\":1,\"Dcon\":\"DL\"},{\"Pos\":{\"x\":-2,\"y\":0},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":1},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":2},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":3},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":3,\"y\":11},\"T\":1,\"Dcon\":\"UR\"},{\"Pos\":{\"x\":2,\"y\":11},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":1,\"y\":11},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":0,\"y\":11},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":-1,\"y\":11},\"T\":1,\"Dcon\":\"UD\"},{\"Pos\":{\"x\":-2,\"y\":11},\"T\":1,\"Dcon\":\"UL\"},{\"Pos\":{\"x\":-2,\"y\":10},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":9},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":8},\"T\":1,\"Dcon\":\"LR\"},{\"Pos\":{\"x\":-2,\"y\":7},\"T\":1,\"Dcon\":\"LR\"}],\"FuelNodes\":[{\"X\":10,\"Y\":5,\"P\":0},{\"X\":8,\"Y\":5,\"P\":0},{\"X\":6,\"Y\":5,\"P\":0},{\"X\":8,\"Y\":8,\"P\":0},{\"X\":8,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":2,\"P\":0},{\"X\":10,\"Y\":8,\"P\":0},{\"X\":13,\"Y\":2,\"P\":0},{\"X\":13,\"Y\":8,\"P\":0},{\"X\":6,\"Y\":8,\"P\":0},{\"X\":6,\"Y\":2,\"P\":0},{\"X\":3,\"Y\":8,\"P\":0},{\"X\":3,\"Y\":2,\"P\":0}],\"MapBlocks\":[{\"X\":11,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":0,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":15,\"Y\":10,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":14,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":13,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":12,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":1,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":2,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":3,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":4,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":5,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":6,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":11,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":10,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":9,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":8,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":7,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":7,\"T\":4,\"Tm\":1000},{\"X\":6,\"Y\":9,\"T\":4,\"Tm\":1000},{\"X\":5,\"Y\":8,\"T\":4,\"Tm\":1000},{\"X\":3,\"Y\":10,\"T\":0,\"Tm\":1},{\"X\":3,\"Y\":0,\"T\":0,\"Tm\":1}],\"RotBlocks\":[],\"ExZones\":[],\"Shops\":[]}";




}
