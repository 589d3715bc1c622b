/*
 * Holds one round's state: whether it is over, whether it is a rematch, and a restart flag per
 * player number, all starting false. CheckAllGaveRestartCommand is true only once every flag is
 * true, and it is also true when there are no players.
 */
using System.Collections.Generic;
using UnityEngine;

public class Round
{
    public Dictionary<int, bool> RestartCommands = new Dictionary<int, bool>();
    public bool Rematch;
    public bool RoundOver;

    public Round(PlayerInfo[] playas, bool rematch = false)
    {
        this.Rematch = rematch;

        foreach (PlayerInfo playa in playas)
        {
            RestartCommands[playa.PlayerNum] = false;
        }
    }

    public bool CheckAllGaveRestartCommand()
    {
        foreach (bool restart in RestartCommands.Values)
        {
            if (!restart)
            {
                return false;
            }
        }

        return true;
    }
}
