/*
 * Sets up the win/lose scene. Start spawns the win/lose menu. Init makes this object the static
 * Instance, colours the laser in the winner's colour and maps each player number to its
 * participant. ReadyChanged passes rematch readiness to the matching participant's RematchReady.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewDorreriaUnityWinLose : MonoBehaviour
{
    public static NewDorreriaUnityWinLose Instance;

    public WinLoseAnimationParticipant Winner;
    public WinLoseAnimationParticipant Loser;
    public DorreriaLazerBeam Lazer;

    Dictionary<int, WinLoseAnimationParticipant> players;

    void Start()
    {
        Instantiate(Refs.Ref._Prefabs.WinLoseMenu);
    }

    public void Init(Player winner, Player loser)
    {
        Instance = this;
        Lazer.SetColour(winner.Colour);

        Winner.Init(winner);
        Loser.Init(loser);

        players = new Dictionary<int, WinLoseAnimationParticipant>();

        players[winner.Pinfo.PlayerNum] = Winner;
        // If both players have the same number, the loser replaces the winner's entry.
        players[loser.Pinfo.PlayerNum] = Loser;
    }


    public static void ReadyChanged(int playernum,RematchReadyState state){
        // Before Init has run, or for a player number that is not mapped, readiness changes are
        // dropped.
        if(Instance == null){
            return;
        }
        if(!Instance.players.ContainsKey(playernum)){
            return;
        }
        //rematchfacecontroller
        Instance.players[playernum].RematchReady.RematchChanged(state);

    }

}
