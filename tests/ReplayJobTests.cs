using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 9 and 10: a local match recorded, listed and played back; demo mode.
/// </summary>
public class ReplayJobTests
{
    [Fact]
    public void ARecordedMatchIsListedAndPlaysBackTheSameActions()
    {
        System.IO.Directory.CreateDirectory(ReplayFilePaths.GetFilePath());
        foreach (string old in System.IO.Directory.GetFiles(ReplayFilePaths.GetFilePath()))
            System.IO.File.Delete(old);
        TestGame.ToMainMenu();
        TestGame.Run("press Return", "frames 2", "press DownArrow", "press Return", "seconds 1", "click Add player", "frames 2", "click Ready", "seconds 7");
        // Player 1 steps to the wall shop, buys a wall and puts it down; then player 2 falls.
        TestGame.Run("press W", "frames 20", "press A", "frames 20", "press A", "frames 20", "press Space", "frames 20", "press D", "frames 20", "press Space", "seconds 1");
        Refs.Ref.Players[2]._Block.Damage(10);
        TestGame.Run("seconds 10", "click Back", "seconds 1", "press Escape", "frames 2", "press Escape", "frames 2",
            "press DownArrow", "press DownArrow", "press Return", "frames 2", "press Return", "frames 2");

        string list = TestGame.Screen();
        Assert.Contains("Title: <color=", list);
        Assert.Contains("MapName: Arena", list);
        TestGame.Run("click ReplayItem", "frames 2", "press RightArrow");
        Assert.Equal(2f, Time.timeScale);
        TestGame.Run("seconds 6");
        Assert.NotNull(Refs.Ref.GM._Match.Recording);
        Assert.Equal(new Coord(1, 5), Refs.Ref.Players[1]._Block.Position);
        Assert.Equal(Things.Wall, Refs.Ref._SolidsGrid.GetThingHere(new Coord(2, 5)).WhatAmI);
        Assert.Equal(14, Object.FindObjectsOfType<Infrastructure>().First(i => i.Data.T == 1).EnergyReserve);
        Assert.True(Refs.Ref.Players[2].IAmDead);
        TestGame.Run("seconds 6");
        Assert.Contains("ReplayItem", string.Join(",", Object.FindObjectsOfType<ReplayMenuItem>().Select(r => r.name)));

        // Demo mode plays the saved replays one after the other, with a pause between; a key
        // pressed in the pause leaves it for good.
        string saved = System.IO.Directory.GetFiles(ReplayFilePaths.GetFilePath()).Single();
        System.IO.File.Copy(saved, saved.Replace(".lgrec2", "-copy.lgrec2"));
        TestGame.Run("press Escape", "frames 2", "hold LeftControl", "hold LeftShift", "frames 1", "press I", "release LeftControl", "release LeftShift", "seconds 1");
        Assert.Equal(SpecialMatchType.Demo, Refs.Ref.GM._Match.MatchType);
        MatchRecording first = Refs.Ref.GM._Match.Recording;
        TestGame.Until(() => Refs.Ref.GM._Match.Recording != first);
        Assert.Equal(SpecialMatchType.Demo, Refs.Ref.GM._Match.MatchType);
        // The second ends in the round's slow motion; then the pause.
        TestGame.Until(() => Time.timeScale < 1);
        TestGame.Run("seconds 1", "press Space", "seconds 9");
        Assert.Equal(SpecialMatchType.ConTute, Refs.Ref.GM._Match.MatchType);
    }

    [Fact]
    public void DemoModeWithNoReplaysStaysInTheMenu()
    {
        System.IO.Directory.CreateDirectory(ReplayFilePaths.GetFilePath());
        foreach (string old in System.IO.Directory.GetFiles(ReplayFilePaths.GetFilePath()))
            System.IO.File.Delete(old);
        TestGame.ToMainMenu();
        TestGame.Run("hold LeftControl", "hold LeftShift", "frames 1", "press I", "release LeftControl", "release LeftShift", "seconds 1");
        Assert.Contains("== DorreriaMenu", TestGame.Screen());
    }
}
