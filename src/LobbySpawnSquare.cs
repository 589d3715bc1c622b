/*
 * A lobby spawn slot. Init copies team, side, order and position from saved data and registers the
 * slot with SpawnManager. PlayerAdded writes those values into the player's match data, marks the
 * player as not spectating and the slot as occupied. PlayerRemoved frees the slot without
 * resetting the player's data.
 */
using UnityEngine;

public class LobbySpawnSquare : MonoBehaviour
{
    [System.NonSerialized]
    public int Team;
    [System.NonSerialized]
    public LeftRight LeftOrRight;
    [System.NonSerialized]
    public int Order;
    [System.NonSerialized]
    public Coord Position;
    [System.NonSerialized]
    public bool Occupied;

    public PlayerMatchData currentPlayer;


    public void Init(MapSpawnSquareData spawndata)
    {
        Position = spawndata.P;
        Team = spawndata.T;
        LeftOrRight = spawndata.LR;
        Order = spawndata.O;
        SpawnManager.SpawnSpawned(this);
    }

    public void PlayerAdded(PlayerMatchData pdata)
    {
        pdata.Team = Team;
        pdata.LR = LeftOrRight;
        pdata.MyBase = Order;
        pdata.Spec = false;
        pdata.SpawnPos = Position;
        currentPlayer = pdata;
        Occupied = true;
    }

    public void PlayerRemoved()
    {
        currentPlayer = null;
        Occupied = false; 
    }

}
