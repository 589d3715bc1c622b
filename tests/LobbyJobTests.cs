/*
 * Walks from the main menu into the local lobby with a second player added, then drives it by
 * clicks and mouse drags. It checks the lobby through MatchManager.PendingMatchData, the lit map
 * item and the screen dump. Two tests play a match through: player 2 is damaged to end it, and ten
 * seconds later the lobby is back with the result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 5 and 6: the local lobby, on built-in, procedural and random maps.
/// </summary>
public class LobbyJobTests
{
    static void ToLocalLobby()
    {
        TestGame.ToMainMenu();
        TestGame.Run("press Return", "frames 2", "press DownArrow", "press Return", "seconds 1", "click Add player", "frames 2");
    }

    static int Count(Things what)
    {
        // Only enabled blocks of the kind are counted.
        return Object.FindObjectsOfType<Block>().Count(b => b.WhatAmI == what && b.enabled);
    }

    [Fact]
    public void AMatchOnTheChosenMapEndsBackInTheLobbyWithTheScore()
    {
        ToLocalLobby();
        string lobby = TestGame.Screen();
        Assert.Contains("MapName: Bomberman", lobby);
        Assert.Contains("Name: player 2", lobby);
        // Only the chosen map's item is lit.
        MapMenuItem lit = Assert.Single(Object.FindObjectsOfType<MapMenuItem>(), m => m.BG.enabled);
        // Exactly one item has its background on, and it must be the map the pending match will
        // use.
        Assert.Equal(MatchManager.PendingMatchData.MapData.MapType, lit.whichami);

        TestGame.Run("click Bomberman", "frames 2", "click Ready", "seconds 8");
        Assert.Contains("== Room_Arena_Protolike", TestGame.Screen());
        Assert.Equal(71, Count(Things.WeakWall));

        // Damage of 10 to player 2 ends the match; the other player must then have a score of 1.
        Refs.Ref.Players[2]._Block.Damage(10);
        TestGame.Run("seconds 10");
        string back = TestGame.Screen();
        Assert.Contains("== DorreriaMenu", back);
        // The screen puts a player's score on the line after the name; the replace joins them so
        // that name and score are checked together.
        Assert.Contains("Name: player 2 | Score: 0", back.Replace("\nScore", " | Score"));
        Assert.Equal(1, MatchManager.PendingMatchData.Players.First(p => p.Num != 2).Scr);
    }

    [Fact]
    public void ChoosingAnotherMapReplacesTheOldOneWithoutAnException()
    {
        // The exception count is global, so it is read before the steps and compared after them.
        int exceptions = Engine.ExceptionCount;
        ToLocalLobby();
        TestGame.Run("click Arena", "frames 2", "click Centre", "frames 2");
        Assert.Equal(exceptions, Engine.ExceptionCount);
        MapMenuItem lit = Assert.Single(Object.FindObjectsOfType<MapMenuItem>(), m => m.BG.enabled);
        Assert.Equal(DefaultMapType.ArenaCentreNodes, lit.whichami);
    }

    [Fact]
    public void APlayerDroppedOnTheKickBoxLeavesTheLobby()
    {
        ToLocalLobby();
        // Player 2 stands at (14, 5); the kick box is below the map's right edge.
        Vector3 kick = KickBox.Instance.transform.position;
        // Presses on player 2's cell, drags to the kick box's position and lets go there.
        TestGame.Run("mouse 14 5", "frames 1", "mousedown", "frames 2", "mouse " + kick.x + " " + kick.y, "frames 2", "mouseup", "frames 3");
        Assert.Single(MatchManager.PendingMatchData.Players);
        Assert.DoesNotContain("Name: player 2", TestGame.Screen());
    }

    [Fact]
    public void ProceduralAndRandomMapsArePlayable()
    {
        ToLocalLobby();
        TestGame.Run("click Procedural maps", "frames 2");
        MapData first = MatchManager.PendingMatchData.MapData.MapData;
        Assert.Equal(DefaultMapType.Procedural, MatchManager.PendingMatchData.MapData.MapType);
        TestGame.Run("click Generate", "frames 2");
        MapData second = MatchManager.PendingMatchData.MapData.MapData;
        // Generate must put a new MapData object into the pending match.
        Assert.NotSame(first, second);

        TestGame.Run("click Ready", "seconds 8");
        // Each fuel node of the generated map must become one PowerNode in the match.
        Assert.Equal(second.FuelNodes.Count, Object.FindObjectsOfType<PowerNode>().Length);

        Refs.Ref.Players[2]._Block.Damage(10);
        TestGame.Run("seconds 10", "click Random each round", "frames 2");
        // Every map the draw can give has a layout to load.
        Assert.All(Enumerable.Range(0, 200).Select(_ => MapRandomizer.GetRandomDefaultMap()), m => Assert.NotNull(DefaultMapData.GetDefaultMap((DefaultMapType)m)));
        TestGame.Run("click Ready", "seconds 8");
        Assert.Contains("== Room_Arena_Protolike", TestGame.Screen());
        // The map played must be the one stored in Rand, read as a map type.
        Assert.Equal((DefaultMapType)MatchManager.PendingMatchData.MapData.Rand, Refs.Ref.GM._Match.Map.MapType);
    }
}
