/*
 * Records which of the four directions a block is joined in and shows a line sprite for each.
 * Connect updates the record and the matching sprite together, so HowManyConnections and
 * GetNotConnected read the record even when a sprite is missing. TurnAllOff clears both.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The lines drawn from a block to the neighbours it is connected to, one a direction.
/// </summary>
public class EnergyLines : MonoBehaviour
{
    public SpriteRenderer Up;
    public SpriteRenderer Down;
    public SpriteRenderer Left;
    public SpriteRenderer Right;

    /// <summary>
    /// The set is the real record of connections; the sprites only show it.
    /// </summary>
    readonly HashSet<Direction> connected = new HashSet<Direction>();

    /// <summary>
    /// Any direction that is not Up, Down or Left gets the Right sprite.
    /// </summary>
    SpriteRenderer Line(Direction dir)
    {
        switch (dir)
        {
            case Direction.Up:
                return Up;
            case Direction.Down:
                return Down;
            case Direction.Left:
                return Left;
            default:
                return Right;
        }
    }

    /// <summary>
    /// Turns the line towards dir on or off, in the team's colours.
    /// </summary>
    public void Connect(Direction dir, bool on, int team, Things what)
    {
        // The palette is the team's, looked up at each call.
        Connect(dir, on, team, what, Refs.Ref.Teams.GetTeamColour(team));
    }

    public void Connect(Direction dir, bool on, int team, Things what, ColourPalette pal)
    {
        if (on)
        {
            connected.Add(dir);
        }
        else
        {
            connected.Remove(dir);
        }
        // The set has already changed by here, so a direction with no sprite still counts as
        // connected or not.
        SpriteRenderer line = Line(dir);
        if (line == null)
        {
            return;
        }
        line.gameObject.SetActive(on);
        if (on)
        {
            // Pipe segments, whether placed or from the map, take the palette's highlight colour;
            // every other thing takes its base colour.
            line.color = what == Things.PipeSegment || what == Things.MapPipeSegment ? pal.HighLightColour : pal.BaseColour;
        }
    }

    /// <summary>
    /// Every line the block may connect by is turned on, whatever lies beside it.
    /// </summary>
    public void ForceTurnOnConnectionLines(Block block)
    {
        // A direction listed in DontConnectInTheseDirections is skipped, not turned off, so its
        // line stays as it was.
        var dont = new List<Direction>(block.Energon.DontConnectInTheseDirections);
        foreach (Direction d in new[] { Direction.Up, Direction.Down, Direction.Left, Direction.Right })
        {
            if (!dont.Contains(d))
            {
                Connect(d, true, block.TeamNum, block.WhatAmI);
            }
        }
    }

    public int HowManyConnections()
    {
        return connected.Count;
    }

    /// <summary>
    /// The order is always Up, Down, Left, Right; with Up and Left connected this gives Down,
    /// Right.
    /// </summary>
    public List<Direction> GetNotConnected()
    {
        var list = new List<Direction>();
        foreach (Direction d in new[] { Direction.Up, Direction.Down, Direction.Left, Direction.Right })
        {
            if (!connected.Contains(d))
            {
                list.Add(d);
            }
        }
        return list;
    }

    /// <summary>
    /// This clears the record and hides every sprite; colours are left as they were.
    /// </summary>
    public void TurnAllOff()
    {
        foreach (Direction d in new[] { Direction.Up, Direction.Down, Direction.Left, Direction.Right })
        {
            connected.Remove(d);
            if (Line(d) != null)
            {
                Line(d).gameObject.SetActive(false);
            }
        }
    }
}
