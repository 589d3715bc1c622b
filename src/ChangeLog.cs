/*
 * Holds the release notes as a static array of ChangeLog entries, each with one title line and any
 * number of item lines. The data is fixed at compile time and read through ChangeLogs.Logs.
 * Nothing here sorts, filters or formats it.
 */
using UnityEngine;

/// <summary>
/// One release entry, with a free-text title and its note lines kept exactly as passed.
/// </summary>
public class ChangeLog
{
    public string Title;
    public string[] Items;

    /// <summary>
    /// Because of params, each entry can list as many items as it needs. A call with only a title
    /// leaves Items as an empty array rather than null. Passing an explicit array stores that same
    /// array reference.
    /// </summary>
    public ChangeLog(string title, params string[] items)
    {
        Title = title;
        Items = items;
    }
}

/// <summary>
/// Static holder, so the notes can be read without creating an object.
/// </summary>
public static class ChangeLogs
{
    /// <summary>
    /// Entries run from the highest build number down, so index 0 is the newest release, and a new
    /// release goes at the top of the list. The field is public and not readonly, so the array or
    /// its elements can be replaced at runtime. Titles are plain strings with mixed layouts, and no
    /// code here parses them.
    /// </summary>
    public static ChangeLog[] Logs = new ChangeLog[]
    {
        new ChangeLog("Build 14  07-05-2018",
                      "Lazertron 5000 art",
                      "New block and base art"),

        new ChangeLog("Build 13  25-04-2018",
                      "Energy balls more visible, slower",
                      "U can see energy balls being made in reactors"),

        new ChangeLog("Build 12 24-04-2018",
                      "SFX Panned left or right depending on player",
                      "Lobby improved"),

        new ChangeLog("Build 11 24-04-2018",
                      "Tutorial AI",
                      "New Lazer SFX by Alex"),

        new ChangeLog("Build 10 14-04-2018",
                      "New match music",
                      "Practice while waiting for match" ),

        new ChangeLog("Build 9 25-03-2018",
                      "Online: Moving into same square bug no longer game-breaking",
                      "Other player always different color"),

        new ChangeLog("Build 8 24-03-2018",
                      "screen shake",
                      "simpler Arena"),

         new ChangeLog("Build 7 17-03-2018",
                      "base takes damage as one unit, damageable by all lasers",
                      "1st non-coder base artwork",
                      "energy balls go to from bank, no more numbers",
                      "maximum energy bank amount = 35"),

        new ChangeLog("Build 6 07-03-2018",
                      "Options room with volume controls",
                      "Arena Select (tiny arena)"),

        new ChangeLog("Build 5 05-03-2018",
                      "Remote lazer on/off netcode",
                      "Game setup lobby added"),

        new ChangeLog("Build 4 04-03-2018",
                      "Crude local quick fix for 2 players moving into same square in online game, can still be buggy but not game breaking anymore",
                      "Laserbeams reflect one another.",
                      "Lasers face different directions depending what direction your facing when you place them.",
                      "Spine animated character imported",
                      "Mega + Ultra, Lazers, blocks and power nodes",
                      "U can win by killing other players base",
                      "Exclusion zone retracts over time",
                      "Revised Arena map",
                      "Energy Balls",
                      "TV FLoor",
                      "Added some real art"),

        new ChangeLog("Build 3 - 13/02/2018",
                      "D-pad support added",
                      "Changelog created programmaticly",
                      "Movement: Character moves smoothly, build cursor moves instantly"),

        new ChangeLog("Build 2 - 11/02/2018",
                      "Added this changelog",
                      "Reimplemented exclusion zone",
                      "cursor no longer 'reflects' from occupied tiles",
                      "When holding block, and u havent moved for X amount of time short keypress moves cursor only."),

        new ChangeLog("Build 1 - 11/02/2018",
                      "Can sell blocks in shop. return is relative to damage",
                      "Blocks in hand appear smaller with shadow",
                      "Negative SFX when trying to do something impossible"

                      )


    };
}
