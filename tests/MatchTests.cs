/*
 * Tests core match rules on the game's real prefabs, inside the one running game that every test
 * shares. These rules are a lazer charged by an energy ball, lazers in a row merging into one gun,
 * hole groups drawing from a shared count, palette lookups for clashes and neutrals, and team
 * colours made unique. Tests that need a board start a local match first. The rest only bring up
 * the main menu so that Refs.Ref holds the loaded assets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The match: energy, lazers, receptacles and colours, through the game's own prefabs.
/// </summary>
public class MatchTests
{
    /// <summary>
    /// Creates the prefab at the cell at height 0 and gives it the same number for team and player.
    /// Team, player and facing are set before Init, so Init runs with them already in place.
    /// </summary>
    static Block Place(GameObject prefab, Coord at, int team, Direction facing)
    {
        Block block = Object.Instantiate(prefab, at.ToVec3(0), Quaternion.identity).GetComponent<Block>();
        block.TeamNum = team;
        block.PlayerNum = team;
        block.Facing = facing;
        block.Init();
        return block;
    }

    [Fact]
    public void AnEnergyBallReachingALazerChargesIt()
    {
        TestGame.LocalMatch();
        Block lazer = Place(Refs.Ref._Prefabs.Lazer, new Coord(6, 3), 1, Direction.Right);
        TestGame.Run("frames 2");
        // The path walks from (4,3) to the lazer's own cell at (6,3), so the ball's journey ends
        // on the lazer.
        var info = new EnergyBallInfo(new List<Coord> { new Coord(4, 3), new Coord(5, 3), new Coord(6, 3) }, lazer, TakeBankPath.Dont);
        GameObject ball = Object.Instantiate(Refs.Ref._Prefabs.EnergyBall, EnergyBall.GetStartPos(info), Quaternion.identity);
        ball.GetComponent<EnergyBall>().Initialise(info, 1);

        Assert.False(((Lazer)lazer.Energon).lazing);
        TestGame.Run("seconds 1");
        Assert.True(((Lazer)lazer.Energon).lazing);
        // Unity's bool conversion is false for a destroyed object, so this checks that the ball
        // was used up on arrival.
        Assert.False(ball);
    }

    [Fact]
    public void LazersInARowBecomeOneGunWithTheMuzzleInFront()
    {
        TestGame.LocalMatch();
        Block back = Place(Refs.Ref._Prefabs.Lazer, new Coord(5, 7), 1, Direction.Right);
        Block front = Place(Refs.Ref._Prefabs.Lazer, new Coord(6, 7), 1, Direction.Right);
        var backLazer = (Lazer)back.Energon;
        var frontLazer = (Lazer)front.Energon;

        // Both lazers face right, so the one at x=6 is ahead of the one at x=5 and becomes the
        // muzzle.
        Assert.Equal(BigLaserRole.Muzzle, frontLazer._BigLaserRole);
        Assert.Equal(BigLaserRole.Barrel, backLazer._BigLaserRole);
        Assert.Equal(DamageType.TwoSuper, frontLazer._DamageType);
        Assert.Equal(DamageType.TwoSuper, backLazer._DamageType);
    }

    [Fact]
    public void AHoleGroupTakesItsHolesFromTheCount()
    {
        TestGame.ToMainMenu();
        ReceptacleGroup group = Object.Instantiate(Refs.Ref._Prefabs.Holegroup).GetComponent<ReceptacleGroup>();
        int holesLeft = 7;
        group.Init(ref holesLeft, Color.white, Color.black, true, 0);
        // Starting at 7 and ending at 2 means this group took 5 holes from the count.
        Assert.Equal(2, holesLeft);
        Assert.True(group.AddBall(Vector3.zero));

        ReceptacleGroup last = Object.Instantiate(Refs.Ref._Prefabs.Holegroup).GetComponent<ReceptacleGroup>();
        // Only 2 holes are left, so this group takes those 2 and leaves 0.
        last.Init(ref holesLeft, Color.white, Color.black, true, 0);
        Assert.Equal(0, holesLeft);
        Assert.True(last.AddBall(Vector3.zero));
        Assert.True(last.AddBall(Vector3.zero));
        // This group holds exactly its 2 holes, so the third ball is refused.
        Assert.False(last.AddBall(Vector3.zero));
    }

    [Fact]
    public void AClashPaletteDiffersFromTheOneItClashedWith()
    {
        TestGame.ToMainMenu();
        ColourPalette three = Refs.Ref._playerColours.GetPalette(3);
        // Passing the negated number asks for the clash palette of palette 3.
        ColourPalette clash = Refs.Ref._playerColours.GetPalette(-3);
        Assert.NotEqual(three.BaseColour, clash.BaseColour);
        Assert.NotEqual(three.HighLightColour, clash.HighLightColour);
        // The neutral team's number returns the very same Neutrals instance, not a copy of it.
        Assert.Same(Refs.Ref._playerColours.GetPalette(PlayernumDecider.NeutralsTeamNum), Refs.Ref._playerColours.Neutrals);
    }

    [Fact]
    public void NoTwoTeamsShareAPalette()
    {
        var players = new[]
        {
            new PlayerInfo { PlayerNum = 1, TeamNum = 1, Appearance = new PlayerAppearance { Colour = 4 } },
            new PlayerInfo { PlayerNum = 2, TeamNum = 2, Appearance = new PlayerAppearance { Colour = 4 } },
            new PlayerInfo { PlayerNum = 3, TeamNum = 1, Appearance = new PlayerAppearance { Colour = 0 } },
            new PlayerInfo { PlayerNum = 4, TeamNum = 3, Appearance = new PlayerAppearance { Colour = 0 } }
        };
        var match = new OldMatch(players, true);
        // The constructor does its work on the players' appearances, and the asserts below read
        // the same PlayerInfo objects from the array. Team 1 holds colours 4 and 0, team 2 holds 4
        // and team 3 holds 0.
        new UniqefyTeamColors(match);

        Assert.Equal(4, players[0].Appearance.Colour);
        // Team 1's first player keeps colour 4, and the team's second player is brought from 0 to
        // 4 to match.
        Assert.Equal(4, players[2].Appearance.Colour);
        Assert.Equal(3, players.Select(p => p.TeamNum).Distinct().Count());
        // The colours of the three teams' first players are all different.
        Assert.Equal(3, players.GroupBy(p => p.TeamNum).Select(g => g.First().Appearance.Colour).Distinct().Count());
    }
}
