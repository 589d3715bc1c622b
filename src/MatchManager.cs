/*
 * Holds the static state for an online or local lobby and its rounds: host flag, the pending
 * MatchData shared with the other peers, lobby avatars and round status. Hosting or Joining resets
 * that state, and LobbyLoaded then loads the pending map and seats everyone. The host owns the
 * MatchData: arrivals, departures, map changes and option changes update it and then broadcast it
 * with SendAllDataToAllPlayers, while clients replace their copy in HostSentAllData. Once every
 * non-spectator is ready, the host passes ActuallyLaunchMatch to WaitTillAllGotTheData; both that
 * path and the client-side HostLaunchedMatch end in LoadMatch. During play, PlayerDied scores the
 * winning team and RoundOver heads back to the lobby.
 */
using System.Collections.Generic;
using static Refs;
using UnityEngine;
using System;

// Don't get confused, match and lobby are used half the time interchangeably...
public static class MatchManager
{
    /// <summary>
    /// Set by PlayerLeft only while a match is in progress. Cleared by Clear and by LobbyLoaded.
    /// </summary>
    public static bool PlayerLeftDuringLastMatch;

    /// <summary>
    /// Clients replace this whole object in HostSentAllData and keep only their own InProgress
    /// value.
    /// </summary>
    public static MatchData PendingMatchData = new MatchData();
    public static bool IAmHost;
    public static bool Local;
    public static Dictionary<int, int> Scores = new Dictionary<int, int>();
    /// <summary>
    /// Set to true by ActuallyLaunchMatch and cleared only by Clear.
    /// </summary>
    public static bool AlreadyPlayedThis = false;
    /// <summary>
    /// Stops PlayerDied from scoring twice in one round. LoadMatch and Clear reset it.
    /// </summary>
    public static bool RoundIsOver;
    /// <summary>
    /// Key passed to PendingMatchDataRedis on every lobby, map or launch update.
    /// </summary>
    public static string MyPendingMatchID;

    /// <summary>
    /// ClearLobbyPlayers leaves this null if it was already null. ReCreateLobbyPlayers always
    /// builds a new dictionary.
    /// </summary>
    public static Dictionary<int, LobbyPlayer> LobbyPlayers; // playernum, lobbyplayer...

    // overall startup
    public static void Hosting()
    {
        IAmHost = true;
        Local = false;
        Clear();
    }

    public static void Joining()
    {
        IAmHost = false;
        Local = false;
        Clear();
    }

    /// <summary>
    /// Does not touch IAmHost or MyPendingMatchID, so Hosting and Joining set the host flag
    /// themselves. It always leaves Local false, so a local match has to set Local after this runs.
    /// </summary>
    public static void Clear()
    {
        IHaveRecievedFirstMatchData = false;
        Scores = new Dictionary<int, int>();
        AlreadyPlayedThis = false;
        ClearLobbyPlayers();
        PendingMatchData = new MatchData();
        PlayerLeftDuringLastMatch = false;
        RoundIsOver = false;
        Local = false;
    }

    private static void ClearLobbyPlayers()
    {
        if (LobbyPlayers == null)
        {
            return;
        }

        // Unity's overloaded null check skips avatars that were already destroyed. The dictionary
        // is replaced afterwards rather than changed while it is being enumerated.
        foreach (LobbyPlayer player in LobbyPlayers.Values)
        {
            if (player != null)
            {
                MonoBehaviour.Destroy(player.gameObject);
            }
        }

        LobbyPlayers = new Dictionary<int, LobbyPlayer>();
    }

    // lobby setup...

    // Happens just after lobby menu loaded
    public static void LobbyLoaded()
    {
        // Sends false here, and true in ActuallyLaunchMatch, along with the current map type.
        if (!Local)
        {
            PendingMatchDataRedis.SetPendingMatchData(MyPendingMatchID, false, (int)PendingMatchData.MapData.MapType);
        }

        PendingMatchData.InProgress = false;
        ReloadExistingPendingMatch();
        PlayerLeftDuringLastMatch = false;
    }

    /// <summary>
    /// Rebuilds the lobby view from PendingMatchData: loads its map for the lobby, re-seats every
    /// player, then lets the host pick a new random map index. It runs when the lobby loads and
    /// when this peer becomes host.
    /// </summary>
    private static void ReloadExistingPendingMatch()
    {
      if(PendingMatchData.MapData.MapData != null && PendingMatchData.MapData.MapData.Mir)
      {
          PendingMatchData.MapData.MapData.MirrorAll();
      }
        MapLoader.LoadMap(PendingMatchData.MapData.MapType, PendingMatchData.MapData.MapData, PurposeForLoadMap.Lobby, false, SpecialMatchType.Online);
        ReSeatAllLobbyPlayers();
        NewRandomMap();
    }

    private static void NewRandomMap()
    {
        if (!IAmHost)
        {
            return;
        }

        // The index stored in Rand is the one ActuallyLaunchMatch later sends to the clients
        // through ImLaunchingMatch.
        if (PendingMatchData.MapData.MapType == DefaultMapType.Random)
        {
            PendingMatchData.MapData.Rand = MapRandomizer.GetRandomDefaultMap();
        }
    }

    /// <summary>
    /// Order matters here: RePositionSpectators reads LobbyPlayers, which ReCreateLobbyPlayers has
    /// just rebuilt.
    /// </summary>
    private static void ReSeatAllLobbyPlayers()
    {
        ReSetPlayerDataSpawnPositions();
        ReCreateLobbyPlayers();
        RePositionSpectators();
    }

    private static void ReSetPlayerDataSpawnPositions()
    {
        SpawnManager.Clear();
        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            // Spectators get no spawn position.
            if (!data.Spec)
            {
                SpawnManager.NewPlayerArrived(data);
            }
        }
    }

    private static void ReCreateLobbyPlayers()
    {
        LobbyPlayers = new Dictionary<int, LobbyPlayer>();

        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            CreateLobbyPlayer(data);
        }
    }

    private static void RePositionSpectators()
    {
        int specnum = 0;
        foreach (LobbyPlayer lp in LobbyPlayers.Values)
        {
            PlayerMatchData data = PendingMatchData.GetPlayer(lp.PlayerNum);
            if (data == null)
            {
                continue;
            }

            if (data.Spec)
            {
                // Lines spectators up along the bottom edge of the map, one unit apart, in
                // dictionary order. With xMin of -8, the first stands at x -7.5 and the second at
                // -6.5, each at yMin + 0.3.
                lp.transform.position = Tools.ZofOther(new Vector3(CameraManager.Instance.MapVisualBounds.xMin + 0.5f + specnum, CameraManager.Instance.MapVisualBounds.yMin + 0.3f), lp.transform.position);
                specnum++;
            }
        }
    }

    /// <summary>
    /// Only the host acts on this, and arrivals during a running match are ignored.
    /// SetHostReeealPlayerNum runs before AddPlayer, so its count check sees the list without the
    /// newcomer.
    /// </summary>
    public static void PlayerArrived(PlayerMatchData pdata)
    {
        if (!IAmHost)
        {
            return;
        }

        if (PendingMatchData.InProgress)
        {
            return;
        }

        SetHostReeealPlayerNum(); // Last thing in redis, incase the delete player is delayed on just startup

        PendingMatchData.AddPlayer(pdata);
        SpawnManager.NewPlayerArrived(pdata);
        CreateLobbyPlayer(pdata);

        RePositionSpectators();
        SendAllDataToAllPlayers();
    }

    // in case someone else was already in the match thats still in redis
    private static void SetHostReeealPlayerNum()
    {
        if (Local)
        {
            return;
        }

        // Runs only when exactly one entry exists before the newcomer is added.
        if (!IAmHost || PendingMatchData.Players.Count != 1)
        {
            return; // already people there
        }

        if (MyGSManager.WhatsMyPeerID() == 1)
        {
            return; // all good peer num 1, no one else could have been here before
        }

        // Trace: the list is emptied, and the inner PlayerArrived call sees a count of 0, so this
        // method returns at once and only this peer's own data is re-added. The outer call then
        // adds the newcomer, leaving two entries, and both calls broadcast.
        SpawnManager.Clear();
        ClearLobbyPlayers(); // delete current lobbyplayer, recreateAll
        PendingMatchData.Players.Clear();
        PlayerArrived(PlayerMatchData.GetMyMatchData());
    }

    private static void CreateLobbyPlayer(PlayerMatchData pdata)
    {
        // A player number that already has an avatar keeps it, so re-adding the same player does
        // not duplicate it.
        if (LobbyPlayers.ContainsKey(pdata.Num))
        {
            return;
        }

        LobbyPlayers[pdata.Num] = MonoBehaviour.Instantiate(Ref._Prefabs.LobbyPlayer, LobbyMapParent.Instance.transform).GetComponent<LobbyPlayer>();
        LobbyPlayers[pdata.Num].Init(pdata);
    }

    // called from both midgame and in lobby when someone gtfos...
    public static void PlayerLeft(int playernum)
    {
        PlayerMatchData data = PendingMatchData.GetPlayer(playernum);
        if (data == null)
        {
            return;
        }

        TextChat.TextRecieved(data.Name + " " + Constants.GetRandomString(RandomStrings.HasLeft), playernum);
        // Runs before the leaver is removed, so host migration can still read the leaver's Host
        // flag.
        CheckHostLeave(data);

        if (PendingMatchData.InProgress)
        {
            PlayerLeftDuringLastMatch = true;
            // Mid-match, the leaver's in-game player is made to die through Died if it is still
            // listed.
            PlayerDisConnected(playernum);
        }

        if (IAmHost)
        {
            PendingMatchData.RemovePlayer(playernum);

            // The spawn slot and avatar are only freed in the lobby. During a match, only the
            // player entry is removed and broadcast.
            if (!PendingMatchData.InProgress)
            {
                SpawnManager.PlayerLeft(data);
                RemoveLobbyPlayer(playernum);
                RePositionSpectators();
            }

            SendAllDataToAllPlayers();
        }
    }

    public static void CheckHostLeave(PlayerMatchData pdata)
    {
        if (!pdata.Host)
        {
            return;
        }

        // The peer that MyGSManager reports as lowest active takes over and marks its own entry as
        // host. Mid-match it stops there; otherwise it returns to the lobby and reloads it as
        // host.
        if (MyGSManager.AmILowestActivePeer())
        {
            IAmHost = true;
            PendingMatchData.GetPlayer(MyGSManager.WhatsMyPeerID()).Host = true;

            if (PendingMatchData.InProgress)
            {
                return;
            }

            MenuSceneMan.GotoMenu(Menus.Lobby, true);
            UIMessagePopup.Spawn(Constants.GetRandomString(RandomStrings.UAreHostNow));
            ReloadExistingPendingMatch();
        }
    }

    private static void RemoveLobbyPlayer(int playernum)
    {
        if (!LobbyPlayers.ContainsKey(playernum))
        {
            return;
        }

        MonoBehaviour.Destroy(LobbyPlayers[playernum].gameObject);
        LobbyPlayers.Remove(playernum);
    }

    public static void PlayerSpawnMoved()
    {
        SendAllDataToAllPlayers();
    }

    // use this for custom moves beyond this... || defaults set that, this does the rest...
    public static void PlayerSpawnMovedToSpectator(int playernum, bool dontsendData = false)
    {
        PlayerMatchData data = PendingMatchData.GetPlayer(playernum);

        data.SpawnPos = Coord.Null;
        data.LR = LeftRight.Left;
        data.Spec = true;
        RePositionSpectators();

        if (!dontsendData)
        {
            SendAllDataToAllPlayers();
        }
    }

    // ready start calls...
    public static void ImReady(bool ready)
    {
        // In a local match the ready flag is ignored, and the match launches at once if at least
        // one non-spectator team exists.
        if (Local)
        {
            if (HowManyTeamsInGame() > 0)
            {
                ActuallyLaunchMatch();
            }

            return;
        }

        MyGSManager.Instance.ImReady(ready);
        // Your own readiness goes through the same path as a remote peer's, so the host's own
        // ready can also trigger the launch check.
        OtherPlayerIsReady(MyGSManager.WhatsMyPeerID(), ready);
    }

    public static void OtherPlayerIsTyping(int playernum, bool isornot)
    {
        // Typing and ready signals are ignored once a match is running.
        if (PendingMatchData.InProgress)
        {
            return;
        }

        if (LobbyPlayers.ContainsKey(playernum))
        {
            LobbyPlayers[playernum].ImTyping(isornot);
        }
    }

    public static void OtherPlayerIsReady(int playernum, bool ready)
    {
        if (PendingMatchData.InProgress)
        {
            return;
        }

        if (LobbyPlayers.ContainsKey(playernum))
        {
            LobbyPlayers[playernum].ImReady(ready);
        }

        SetPlayerReady(playernum, ready);
        CheckreadinessOfAll();
    }

    private static void SetPlayerReady(int playernum, bool ready)
    {
        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            if (data.Num == playernum)
            {
                data.Rdy = ready;
            }
        }
    }

    /// <summary>
    /// Counts distinct Team values among non-spectators. Players on teams 0, 0 and 2 give 2, and an
    /// all-spectator lobby gives 0.
    /// </summary>
    private static int HowManyTeamsInGame()
    {
        List<int> teamsremaining = new List<int>();

        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            if (data.Spec)
            {
                continue;
            }

            if (!teamsremaining.Contains(data.Team))
            {
                teamsremaining.Add(data.Team);
            }
        }

        return teamsremaining.Count;
    }

    /// <summary>
    /// The host launches when at least one team exists and every non-spectator has Rdy set.
    /// Spectators' flags are never checked, so a single ready player is enough.
    /// </summary>
    private static void CheckreadinessOfAll()
    {
        if (!IAmHost)
        {
            return;
        }

        if (HowManyTeamsInGame() < 1)
        {
            return;
        }

        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            if (data.Spec)
            {
                continue;
            }

            if (!data.Rdy)
            {
                return;
            }
        }

        LaunchMatch();
    }

    /// <summary>
    /// Broadcasts first, then registers ActuallyLaunchMatch as the callback for
    /// WaitTillAllGotTheData. A blocker canvas covers the wait.
    /// </summary>
    private static void LaunchMatch()
    {
        SendAllDataToAllPlayers();
        SendLobbyDataToAllPlayers.WaitTillAllGotTheData(ActuallyLaunchMatch);
        BlockerCanvas.CreateBlockerCanvas("starting match...");
    }

    // option changes
    public static void IChangedGameOptionInt(MatchGameOptions whatChanged, int newValue)
    {
        if (!IAmHost)
        {
            return;
        }

        // Ensures the map data and options exist before setting. IChangedAMapOption sets MapData
        // back to null, so options set earlier are dropped when the map changes unless the new map
        // data carries its own.
        CreateEmptyMapMapData();

        PendingMatchData.MapData.MapData.GameOptions.SetInt(whatChanged, newValue);
        SendAllDataToAllPlayers();
    }

    public static void IChangedGameOptionBool(MatchGameOptions whatChanged, bool newValue)
    {
        if (!IAmHost)
        {
            return;
        }

        CreateEmptyMapMapData();

        PendingMatchData.MapData.MapData.GameOptions.SetBool(whatChanged, newValue);
        SendAllDataToAllPlayers();
    }

    private static void CreateEmptyMapMapData()
    {
        if (PendingMatchData.MapData.MapData == null)
        {
            PendingMatchData.MapData.MapData = new MapData();
        }

        if (PendingMatchData.MapData.MapData.GameOptions == null)
        {
            PendingMatchData.MapData.MapData.GameOptions = new MatchGameOptionsData();
        }
    }

    /// <summary>
    /// Host only. Records the type, regenerates procedural data, stores custom data or draws a
    /// random index, then reloads the lobby locally, re-seats everyone, broadcasts and refreshes
    /// the options UI.
    /// </summary>
    public static void IChangedAMapOption(DefaultMapType maptype, MapGenerationOptions pcgOptions, MapData custommap)
    {
        if (!IAmHost)
        {
            return;
        }

        // I can go either done or default everything else...
        if (!Local)
        {
            PendingMatchDataRedis.SetPendingMatchData(MyPendingMatchID, false, (int)maptype);
        }

        PendingMatchData.MapData.MapType = maptype;
        PendingMatchData.MapData.MapData = null;

        if (maptype == DefaultMapType.Procedural)
        {
            PendingMatchData.MapData.MapData = MapGenerator.GenerateMap(pcgOptions);
        }

        if (maptype == DefaultMapType.Custom)
        {
            PendingMatchData.MapData.MapData = custommap;
        }

        if (maptype == DefaultMapType.Random)
        {
            PendingMatchData.MapData.Rand = MapRandomizer.GetRandomDefaultMap();
        }

        // so I only have to set the map for myself, others get it from me via network
        MapLoader.LoadMap(PendingMatchData.MapData.MapType, PendingMatchData.MapData.MapData, PurposeForLoadMap.Lobby, false, SpecialMatchType.Online);
        ReSeatAllLobbyPlayers(); // we are good, he is on a new map
        SendAllDataToAllPlayers();

        GameOptionsManager.GotNewMatchDataFromHost();
    }

    // Send data to everyone, and then incoming data sent back and forth after lobby launch
    public static void HostSentAllData(MatchData matchdata)
    {
        // The host ignores its own broadcast. On the first receipt, a client switches to the lobby
        // menu and announces its arrival in chat.
        if (IAmHost)
        {
            return;
        }

        if (!IHaveRecievedFirstMatchData)
        {
            MenuSceneMan.GotoMenu(Menus.Lobby, false); // first lobby data in
            MyGSManager.Instance.IChatted(MyGSManager.Instance.MyDisplayName + " " + Constants.GetRandomString(RandomStrings.HasArrived));
            IHaveRecievedFirstMatchData = true;
        }

        bool was = PendingMatchData.InProgress;
        PendingMatchData = matchdata;
        PendingMatchData.InProgress = was;

        if (PendingMatchData.InProgress)
        {
            return; // if it is in progress, then that last data was about an individual player beign gone, dont update the things that we haven't changed yet...
        }

        MapLoader.LoadMap(PendingMatchData.MapData.MapType, PendingMatchData.MapData.MapData, PurposeForLoadMap.Lobby, false, SpecialMatchType.Online);

        ReSeatAllLobbyPlayers();
        GameOptionsManager.GotNewMatchDataFromHost();
    }

    /// <summary>
    /// A no-op in local matches, so every broadcast call site is safe offline.
    /// </summary>
    public static void SendAllDataToAllPlayers()
    {
        if (Local)
        {
            return;
        }

        SendLobbyDataToAllPlayers.SendTheData();
    }

    /// <summary>
    /// Called on the host after confirmation, and directly in local play. Peers get the random flag
    /// and index, so all of them load the same random map.
    /// </summary>
    public static void ActuallyLaunchMatch()
    {
        if (!Local)
        {
            PendingMatchDataRedis.SetPendingMatchData(MyPendingMatchID, true, (int)PendingMatchData.MapData.MapType);
        }

        AlreadyPlayedThis = true;

        if (!Local)
        {
            MyGSManager.Instance.ImLaunchingMatch(PendingMatchData.MapData.MapType == DefaultMapType.Random, PendingMatchData.MapData.Rand);
        }

        LoadMatch(); // I start the match
    }

    public static void HostLaunchedMatch(bool random, int randomIndex)
    {
        if (IAmHost)
        {
            return;
        }

        // A repeated launch notice is ignored once this client has loaded the match.
        if (PendingMatchData.InProgress)
        {
            return; // already loaded here...
        }

        // For non-random maps, the client uses the MapData it last received from the host.
        if (random)
        {
            PendingMatchData.MapData.MapType = DefaultMapType.Random;
            PendingMatchData.MapData.Rand = randomIndex;
        }

        LoadMatch();
    }

    /// <summary>
    /// Both flags are set before GM starts the match, so deaths during that match are scored
    /// afresh.
    /// </summary>
    public static void LoadMatch()
    {
        PendingMatchData.InProgress = true;
        RoundIsOver = false;

        Ref.GM.CustomMatchLaunched(PendingMatchData);
    }

    // Ingame stuff...
    private static void PlayerDisConnected(int playernum)
    {
        if (Ref.Players.ContainsKey(playernum))
        {
            Ref.Players[playernum].Died();
        }
    }

    public static void PlayerDied(int playernum)
    {
        if (RoundIsOver)
        {
            return;
        }

        // Runs on every death before any winner is known.
        BlockTransferrer.PlayerDied(playernum);

        int? winningTeam = Ref.Teams.GetWinningTeam();

        // No winning team yet means the round continues.
        if (!winningTeam.HasValue)
        {
            return;
        }

        if (GameRecorder.Recording)
        {
            GameRecorder.MatchOver();
        }

        IncrementScore(winningTeam.Value);
        // Set before the demo or RoundOver paths run, so a later death in the same round returns
        // at the top.
        RoundIsOver = true;

        if (Ref.GM._Match.MatchType == SpecialMatchType.Demo)
        {
            OldMatch.PlayOldPostMatchThing(winningTeam.Value);
            return;
        }

        RoundOver();
    }

    /// <summary>
    /// Marks members of the winning team as winners and adds one to each of their scores. Everyone
    /// else, including spectators on that team, gets winner set to false. If team 1 wins, a team-1
    /// player with Scr 2 moves to 3.
    /// </summary>
    private static void IncrementScore(int winningTeam)
    {
        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            if (!data.Spec && data.Team == winningTeam)
            {
                data.winner = true;
                data.Scr++;
            }
            else
            {
                data.winner = false;
            }
        }
    }

    private static void RoundOver()
    {
        // Clears ready flags, so the next launch needs everyone to ready up again.
        foreach (PlayerMatchData data in PendingMatchData.Players)
        {
            data.Rdy = false;
        }

        Time.timeScale = Constants.SlowMoTimeScale;
        InputManager.SetControllingWhat(ControllingWhat.Nothing);

        if (IAmHost)
        {
            TellPelraZoMatchOver.TellPelrazoLobbyMatchIsOver();
        }

        // GM receives BackToLobby as the callback to run once its round-over sequence finishes.
        Ref.GM.RoundOver(BackToLobby);
    }

    private static void BackToLobby()
    {
        // A pending ReplayViewer destination is kept. Any other destination becomes the lobby.
        if (MenuSceneMan.WhichMenuToGoto != Menus.ReplayViewer)
        {
            MenuSceneMan.WhichMenuToGoto = Menus.Lobby;
        }

        if (BackAScene.Instance == null)
        {
            return;
        }

        BackAScene.Instance.ActualQuit(false);
    }

    // helpers
    public static bool AmISpectator()
    {
        if (PendingMatchData == null)
        {
            return false;
        }

        int mypeer = MyGSManager.WhatsMyPeerID();

        PlayerMatchData data = PendingMatchData.GetPlayer(mypeer);
        if (data == null)
        {
            return false;
        }

        return data.Spec;
    }

    /// <summary>
    /// Set on the first HostSentAllData and reset by Clear, so the lobby switch and the arrival
    /// message happen once per join.
    /// </summary>
    private static bool IHaveRecievedFirstMatchData;
}
