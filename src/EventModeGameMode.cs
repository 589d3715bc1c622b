/*
 * Picks the lobby's game mode from the player count and asks only when a choice exists. Every path
 * that sets a mode, automatically or via FFAPressed or TeamsPressed, then advances the lobby.
 */
using UnityEngine;

public class EventModeGameMode : MonoBehaviour
{
    public GameObject ButtonOne;

    void Start()
    {
        if (EventModeLobby.NumPlayers == 1)
        {
            EventModeLobby.GameMode = EventGameMode.vsAI;
        }
        else if (EventModeLobby.NumPlayers == 2)
        {
            EventModeLobby.GameMode = EventGameMode.Team;
        }
        else if (EventModeLobby.NumPlayers % 2 != 0)
        {
            EventModeLobby.GameMode = EventGameMode.FFA;
        }
        else
        {
            EventModeLobby.Instance.Title.text = "Which GameMode?";
            EventModeLobby.Instance.BigMenu.Starter = ButtonOne;
            return;
        }

        DoneHere();
    }

    public void FFAPressed()
    {
        EventModeLobby.GameMode = EventGameMode.FFA;
        DoneHere();
    }

    public void TeamsPressed()
    {
        EventModeLobby.GameMode = EventGameMode.Team;
        DoneHere();
    }

    void DoneHere()
    {
        EventModeLobby.Instance.NextBit();
    }
}
