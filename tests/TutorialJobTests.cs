/*
 * Walks the tutorial flows through input commands. The tutorial demo hands over to the lessons in
 * a fixed order and then to a bot match. A death in a lesson reloads that lesson. The controls
 * tutorial moves on only once both players act. After each Shift+K and Space, the loaded map's
 * name shows which lesson is current.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 7 and 8: the tutorial (demo, lessons, bot match) and the controls tutorial.
/// </summary>
public class TutorialJobTests
{
    [Fact]
    public void TheTutorialPlaysTheDemoThenTheLessonsInOrderThenTheBotMatch()
    {
        TestGame.ToMainMenu();
        TestGame.Run("click Tutorial", "seconds 2");
        Assert.True(Refs.Ref.GM._Match.TuteDemo);
        Assert.Contains("Txt: Fast-paced PVP strategy!", TestGame.Screen());

        // The recorded death ends the demo and the first lesson loads.
        TestGame.Run("seconds 34");
        Assert.Equal("Movement", Refs.Ref.GM._Match.Map.MapData.Name);
        Assert.Contains("TitleTxt: Training", TestGame.Screen());

        // Walking into the goal completes the lesson; a tap loads the next.
        TestGame.Run("press Space", "seconds 1");
        // No win banner exists before the walk, so the banner found afterwards comes from reaching
        // the goal.
        Assert.Null(Object.FindObjectOfType<YouWinTutorial>());
        // Sixteen steps right, 12 frames apart, carry the player into the goal.
        for (int i = 0; i < 16; i++)
            TestGame.Run("press D", "frames 12");
        TestGame.Run("seconds 1");
        Assert.NotNull(Object.FindObjectOfType<YouWinTutorial>());
        TestGame.Run("press Space", "seconds 2");
        Assert.Equal("Action", Refs.Ref.GM._Match.Map.MapData.Name);

        string[] lessons = { "Buy and place", "Income", "Lazers use income", "Destroy the enemy base" };
        foreach (string lesson in lessons)
        {
            // Shift+K and then Space move to the next lesson, and the map name must match the
            // expected order.
            TestGame.Run("hold LeftShift", "press K", "release LeftShift", "seconds 1", "press Space", "seconds 2");
            Assert.Equal(lesson, Refs.Ref.GM._Match.Map.MapData.Name);
        }

        // After the last lesson, the intertitle, then the match against the tutorial bot.
        TestGame.Run("hold LeftShift", "press K", "release LeftShift", "seconds 1", "press Space", "seconds 2");
        Assert.Contains("TitleTxt: Final test", TestGame.Screen());
        TestGame.Run("press Space", "seconds 3");
        Assert.True(Refs.Ref.GM._Match.VSAI);
        Assert.Equal("LazerTron 9000", Refs.Ref.Players[2].Pinfo._AIPersonality.Name);
    }

    [Fact]
    public void DyingInALessonReloadsTheSameLesson()
    {
        TestGame.ToMainMenu();
        // ReplayDone is called before the inputs that follow. After them, CurrentMap is 1, the
        // Action lesson.
        HybridTutorial.ReplayDone();
        TestGame.Run("seconds 2", "press Space", "seconds 1", "hold LeftShift", "press K", "release LeftShift", "seconds 1", "press Space", "seconds 2");
        Assert.Equal(1, ProperTutorialMan.CurrentMap);
        Refs.Ref.Players[1]._Block.Damage(10);
        TestGame.Run("seconds 6");
        // After the death and 6 seconds, the index is still 1, the same map is loaded and player 1
        // is alive again.
        Assert.Equal(1, ProperTutorialMan.CurrentMap);
        Assert.Equal("Action", Refs.Ref.GM._Match.Map.MapData.Name);
        Assert.False(Refs.Ref.Players[1].IAmDead);
    }

    [Fact]
    public void TheControlsTutorialAdvancesWhenBothPlayersActAndHLeavesForALocalMatch()
    {
        TestGame.ToMainMenu();
        // Shift with T starts the controls tutorial.
        TestGame.Run("hold LeftShift", "hold T", "frames 1", "release T", "release LeftShift", "seconds 2");
        Assert.Equal(SpecialMatchType.ConTute, Refs.Ref.GM._Match.MatchType);
        Assert.Contains("MainTxt: Ready to learn how to play?", TestGame.Screen());

        // One player alone does not finish a step.
        TestGame.Run("press Space", "frames 30");
        Assert.Contains("MainTxt: Ready to learn how to play?", TestGame.Screen());
        TestGame.Run("press Return", "frames 30");
        Assert.Contains("MainTxt: This is your energy bank", TestGame.Screen());

        TestGame.Run("press H", "seconds 2");
        Assert.Equal(SpecialMatchType.Local, Refs.Ref.GM._Match.MatchType);
        // H leaves for a local match, and no tutorial text remains on screen.
        Assert.DoesNotContain("MainTxt", TestGame.Screen());
    }
}
