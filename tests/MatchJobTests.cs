using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 3, 4 and 15: a match against the AI, one played by hand, its end and leaving it.
/// </summary>
public class MatchJobTests
{
    /// <summary>
    /// Play, VS AI, the first bot: the arena with the AI on the right.
    /// </summary>
    static void StartAIMatch()
    {
        TestGame.ToMainMenu();
        TestGame.Run("press Return", "frames 2", "press DownArrow", "press DownArrow", "press Return", "frames 2", "press Return", "seconds 7");
    }

    [Fact]
    public void TheAIBuysAndBuildsAndARoundEndsInTheWinLoseScreen()
    {
        StartAIMatch();
        Assert.Contains("== Room_Arena_Protolike", TestGame.Screen());
        Player ai = Refs.Ref.Players[2];
        Assert.NotNull(ai._AIController);
        TestGame.Run("seconds 20");
        Assert.Contains(Object.FindObjectsOfType<Block>(), b => b.WhatAmI == Things.Pgen && b.TeamNum == 2);

        // Under steady damage it yelps once an interval, not each frame.
        for (int i = 0; i < 10; i++)
        {
            ai._Block.Damage(0.001f);
            TestGame.Run("frames 1");
        }
        Assert.True(ai.Hurt.time > 0.1f);

        // The AI's player dies: the round ends, and Again starts the next one.
        ai._Block.Damage(10);
        TestGame.Run("seconds 5");
        string screen = TestGame.Screen();
        Assert.Contains("Text: Again", screen);
        Assert.Contains("Text: Back", screen);
        Assert.Equal(1, Refs.Ref.GM._Match.Scores[1]);
        TestGame.Run("press Return", "seconds 6");
        Assert.False(Refs.Ref.Players[2].IAmDead);
        Assert.DoesNotContain("Text: Again", TestGame.Screen());
    }

    [Fact]
    public void AShopSellsToAPlayerStandingAtIt()
    {
        StartAIMatch();
        Infrastructure mine = Object.FindObjectsOfType<Infrastructure>().First(i => i.Data.T == 1);
        // Up turns, left twice steps to the wall shop and faces it; Space buys.
        TestGame.Run("press W", "frames 20", "press A", "frames 20", "press A", "frames 20", "press Space", "frames 20");
        Assert.Equal(Things.Wall, Refs.Ref.Players[1]._Build.WhatAreYeHoldin());
        Assert.Equal(14, mine.EnergyReserve);
        // Turning round and Space puts it down in front.
        TestGame.Run("press D", "frames 20", "press Space", "frames 20");
        Assert.Equal(Things.Nothing, Refs.Ref.Players[1]._Build.WhatAreYeHoldin());
        Assert.Equal(Things.Wall, Refs.Ref._SolidsGrid.GetThingHere(new Coord(2, 5)).WhatAmI);
    }

    /// <summary>
    /// A Pgen put on the node at (3, 8) draws the AI's lazer; once it burns, the beam reaches the
    /// base's border wall at (0, 8), and the lazer goes on firing.
    /// </summary>
    [Fact]
    public void AnAILazerThatReachesABorderWallGoesOnFiring()
    {
        StartAIMatch();
        // From the wall shop: up to the Pgen shop and buy, then round to (2, 8) and put it right.
        TestGame.Run("press W", "frames 20", "press A", "frames 20", "press A", "frames 20", "press W", "frames 20", "press W", "frames 20",
            "press A", "frames 20", "press Space", "frames 20", "press D", "frames 20", "press D", "frames 20",
            "press W", "frames 20", "press W", "frames 20", "press W", "frames 20", "press D", "frames 20", "press Space", "frames 20");
        Assert.Equal(Things.Pgen, Refs.Ref._SolidsGrid.GetThingHere(new Coord(3, 8)).WhatAmI);
        int exceptions = Engine.ExceptionCount;
        TestGame.Until(() => Refs.Ref._SolidsGrid.GetThingHere(new Coord(3, 8)) == null
            && Object.FindObjectsOfType<Lazer>().Any(l => l.block.TeamNum == 2 && l.block.Position.y == 8 && l.lazing));
        TestGame.Run("seconds 5");
        Assert.Equal(exceptions, Engine.ExceptionCount);
    }

    [Fact]
    public void EscapeInAnAIMatchGoesBackToTheMenu()
    {
        StartAIMatch();
        TestGame.Run("press Escape", "seconds 1");
        Assert.Contains("== DorreriaMenu", TestGame.Screen());
    }
}
