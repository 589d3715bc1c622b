/*
 * Tracks the lobby's spawn squares and decides which square each player stands on. Squares
 * register through SpawnSpawned, which indexes them both by grid position and by team, keeping
 * each team's list sorted by Order. An arriving player gets their previous square back if it is
 * still free. Otherwise they take the first free square of the least-filled team, or become a
 * spectator when every team is full. Dragging in the lobby runs MouseDownOnLobbyPlayer then
 * MouseUpOnLobbyPlayer: the press vacates the player's square and the release moves, swaps, kicks
 * or spectates them. All state sits on the single Instance set in Awake.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class SpawnManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; the static methods reach both dictionaries through it.
    /// </summary>
    public static SpawnManager Instance;
    /// <summary>
    /// Team number to its squares, kept in ascending Order so the first free entry is the team's
    /// preferred square. These are the same objects stored in SpawnsByPosition.
    /// </summary>
    Dictionary<int, List<LobbySpawnSquare>> SpawnsByTeamAndOrder = new Dictionary<int, List<LobbySpawnSquare>>();
    /// <summary>
    /// Grid position to square; one square per position, so a later square at an already used
    /// position is never registered.
    /// </summary>
    Dictionary<Coord, LobbySpawnSquare> SpawnsByPosition = new Dictionary<Coord, LobbySpawnSquare>();
    private void Awake()

    {
        Instance = this;
    }
    public static void SpawnSpawned(LobbySpawnSquare newSpawnZone)
    {
        if (Instance == null) { return; }
        // A duplicate position returns here before touching either dictionary, so a square is
        // never listed twice in its team.
        if (Instance.SpawnsByPosition.ContainsKey(newSpawnZone.Position)) { return; }
        //add to dict by pos
        Instance.SpawnsByPosition[newSpawnZone.Position] = newSpawnZone;
        //add to list team
        if (!Instance.SpawnsByTeamAndOrder.ContainsKey(newSpawnZone.Team))
        {
            Instance.SpawnsByTeamAndOrder[newSpawnZone.Team] = new List<LobbySpawnSquare>();
        }
        Instance.SpawnsByTeamAndOrder[newSpawnZone.Team].Add(newSpawnZone);
        //sort team list
        Instance.SpawnsByTeamAndOrder[newSpawnZone.Team] = (from o in Instance.SpawnsByTeamAndOrder[newSpawnZone.Team] orderby o.Order ascending select o).ToList();
    }
    public static void NewPlayerArrived(PlayerMatchData pdata)
    {
        if (Instance == null) { return; }
        // Coord.Null marks a player with no previous square, so the old-square lookup is skipped.
        if (pdata.SpawnPos == Coord.Null ) { AutoAssignBase(pdata); return; }
        ReAssignOldBase(pdata);
    }
    /// <summary>
    /// Falls back to auto-assignment when the old position is not a registered square or is already
    /// occupied.
    /// </summary>
    static void ReAssignOldBase(PlayerMatchData pdata)
    {
        //check the square is free
        if (Instance.SpawnsByPosition.ContainsKey(pdata.SpawnPos))
        {
            if (!Instance.SpawnsByPosition[pdata.SpawnPos].Occupied)
            {
                Instance.SpawnsByPosition[pdata.SpawnPos].PlayerAdded(pdata);
                return;
            }
        }
        AutoAssignBase(pdata);
    }
    static void AutoAssignBase(PlayerMatchData pdata)
    {
        //find team with lowest, then find base in that team
        int? teamWithLeast = Instance.GetTeamWithLeastPlayers();
        // A null team means no team has a free square, including when no squares are registered at
        // all.
        if (teamWithLeast == null) { MakeNewlyArivedPlayerSpectator(pdata); return; }
        Instance.AssignToThisTeam(pdata, teamWithLeast.Value);
    }
    /// <summary>
    /// Takes the first unoccupied square in Order. The team chosen by GetTeamWithLeastPlayers
    /// always has one, so the loop finds a square.
    /// </summary>
    void AssignToThisTeam(PlayerMatchData pdata, int team)
    {
        foreach (var item in SpawnsByTeamAndOrder[team])
        {
            if (!item.Occupied)
            {
                item.PlayerAdded(pdata);
                return;
            }
        }
    }
    /// <summary>
    /// Counts occupied squares per team, skips full teams and keeps the lowest count, with ties
    /// going to the lower team number. Example: team 0 with 2 of 4 taken, team 1 with 1 of 4 and
    /// team 2 with 1 of 2 gives team 1.
    /// </summary>
    int? GetTeamWithLeastPlayers()
    {
        // Starting value that any real count beats, so the first non-full team is always taken
        // even though returnTeam is still null.
        int leastPlayers = 1000;
        int? returnTeam = null;
        foreach (var team in SpawnsByTeamAndOrder)
        {
            int occupied = 0;
            foreach (var item in team.Value)
            {
                if (item.Occupied) { occupied += 1; }
            }
            //not full team
            if(occupied < team.Value.Count)
            {
                if(occupied < leastPlayers || (occupied == leastPlayers && team.Key <  returnTeam))
                {
                    returnTeam = team.Key;
                    leastPlayers = occupied;
                }
            }
        }
        return returnTeam;
    }
    /// <summary>
    /// Frees the square recorded as the player's SpawnPos; a position that is not a registered
    /// square is ignored.
    /// </summary>
    public static void PlayerLeft(PlayerMatchData pdata)
    {
        if (!Instance.SpawnsByPosition.ContainsKey(pdata.SpawnPos)) { return; }
        Instance.SpawnsByPosition[pdata.SpawnPos].PlayerRemoved();
    }
    /// <summary>
    /// Empties every square but keeps them registered, so new arrivals can be placed again straight
    /// away.
    /// </summary>
    public static void Clear()
    {
        if (Instance == null) { return; }
        foreach (var item in Instance.SpawnsByPosition.Values)
        {
            item.PlayerRemoved();
        }
    }



    /// <summary>
    /// Spectators have no square to vacate. For everyone else, the square is freed when the drag
    /// starts, so dropping back onto it counts as a move to a free square.
    /// </summary>
    public static void MouseDownOnLobbyPlayer(LobbyPlayer playa)
    {
        if (Instance == null) { return; }
        if (playa.PlayerData.Spec) { return; }
        Instance.SpawnsByPosition[playa.PlayerData.SpawnPos].PlayerRemoved();

    }
    public static void MouseUpOnLobbyPlayer(LobbyPlayer playa)
    {
        if (Instance == null) { return; }
        // The drop position is converted to a grid Coord and looked up among the registered
        // squares.
        Coord spawnpos = new Coord(playa.transform.position);
        if (Instance.SpawnsByPosition.ContainsKey(spawnpos))
        {
            if (Instance.SpawnsByPosition[spawnpos].Occupied)
            {
                // The player already on the target square is found through the square's
                // currentPlayer number in MatchManager.LobbyPlayers.
                SwapPlayers(playa, MatchManager.LobbyPlayers[Instance.SpawnsByPosition[spawnpos].currentPlayer.Num]);
            }
            else
            {
                MovePlayer(spawnpos, playa);
            }
        }
        else
        {
            // Dropping off every square kicks the player only when the drop is over the kick box
            // and the player is not the local peer; any other drop off the squares makes them a
            // spectator.
            if (playa.PlayerNum != MyGSManager.WhatsMyPeerID() && KickBox.Instance.MouseCurrentlyOverKickBox) { KickPlayer(playa); }
            else { MakePlayerSpectator(playa); }

        }
    }
    /// <summary>
    /// Fills the square and snaps the object onto its position. Passing tellothers false lets a
    /// caller batch several moves under one notification.
    /// </summary>
    static void MovePlayer(Coord pos, LobbyPlayer playa, bool tellothers = true)
    {
        Instance.SpawnsByPosition[pos].PlayerAdded(playa.PlayerData);
        playa.transform.position = Tools.ZofOther(pos.ToVec3(), playa.transform.position);
        if (tellothers) { MatchManager.PlayerSpawnMoved(); }
    }
    static void SwapPlayers(LobbyPlayer one, LobbyPlayer other)
    {
        // Read before either move, so the second move targets one's starting square even if the
        // first move changes one's recorded position.
        Coord ogpos = one.PlayerData.SpawnPos;
        MovePlayer(other.PlayerData.SpawnPos, one, false);
        MovePlayer(ogpos, other, false);
        // One notification for both moves, since each MovePlayer call was told not to send its
        // own.
        MatchManager.PlayerSpawnMoved();
    }
    static void KickPlayer(LobbyPlayer playa)
    {
        // A local match removes the player directly; online, the kick goes through MyGSManager and
        // the lobby object is only hidden here.
        if (MatchManager.Local) { MatchManager.PlayerLeft(playa.PlayerNum); }
        else
        {
            MyGSManager.Instance.ImKickingYou(playa.PlayerNum);
            playa.gameObject.SetActive(false);
        }
    }
    static void MakeNewlyArivedPlayerSpectator(PlayerMatchData playa)
    {
        // The true flag marks this as a player who never had a square, unlike MakePlayerSpectator
        // below.
        MatchManager.PlayerSpawnMovedToSpectator(playa.Num, true);
    }
    static void MakePlayerSpectator(LobbyPlayer playa)
    {
        MatchManager.PlayerSpawnMovedToSpectator(playa.PlayerNum);
    }
}
