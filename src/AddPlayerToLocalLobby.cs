/*
 * Adds numbered non-host players to a local lobby through MatchManager.PlayerArrived, counting up
 * from 2 until NewLobby resets the counter.
 */
using UnityEngine;

public class AddPlayerToLocalLobby
{
    private static int startIndex = 2;

    public static void NewLobby()
    {
        startIndex = 2;
    }

    public static void AddOne()
    {
        MatchManager.PlayerArrived(new PlayerMatchData { Host = false, Num = startIndex, Name = "player " + startIndex, Col = 0, Bod = 0 });
        startIndex++;
    }
}
