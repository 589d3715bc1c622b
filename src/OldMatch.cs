/*
 * Tracks one match's players, per-team scores and current round, and decides what happens when a
 * player dies or disconnects: the winner, scores and skill, the post-match screen and rematches.
 * Deaths arrive through PlayerDied, which branches for tutorial, demo and custom matches before
 * the normal path asks Teams for a winning team. Round.RoundOver stops a round from ending twice.
 * Rematch requests from local and remote players collect in the round's RestartCommands until
 * every entry is true, and then NewRound builds a fresh Round and reloads the arena.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OldMatch
{
    public MatchMapData Map = new MatchMapData() { MapType = DefaultMapType.Arena };
    public int[] RandomMapIndices;
    /// <summary>
    /// Keyed by team number, not player number. The constructor gives each team present among the
    /// players one entry starting at 0.
    /// </summary>
    public Dictionary<int, int> Scores = new Dictionary<int, int>();
    public PlayerInfo[] Players;
    public Round CurrentRound;
    public int RoundNumber;
    public SpecialMatchType MatchType;
    public bool IaminWaitingRoom;
    public bool VSAI;
    public bool ControlsTweak;
    public bool CustomMatch;
    public MatchRecording Recording;
    public bool ProperTutorial;
    public bool TuteDemo;
    /// <summary>
    /// Set by ClassicMatchOverProcedure or TestPostMatch, and read when the post-match screen is
    /// shown. Before that they hold 0.
    /// </summary>
    private int winplayer;
    private int loseplayer;
    public bool? PlayerLeftIsWinner;
    /// <summary>
    /// Set once a disconnect has already reported the match end, so PlayerDied does not report it a
    /// second time.
    /// </summary>
    bool toldPelraZoAlready;

    /// <summary>
    /// Flips each player's spawn position across Constants.XMirrorPos.
    /// </summary>
    public void MirrorSpawns()
    {
        foreach (PlayerInfo playa in Players)
        {
            playa.SpawnPos.MirrorX(Constants.XMirrorPos);
        }
    }

    public OldMatch(PlayerInfo[] playas, bool custom = false)
    {
        CustomMatch = custom;

        // A custom match keeps MatchManager's existing state, and every other match clears it
        // first.
        if (!CustomMatch)
        {
            MatchManager.Clear();
        }

        Players = playas;
        CurrentRound = new Round(Players);

        foreach (PlayerInfo playa in Players)
        {
            if (!Scores.ContainsKey(playa.TeamNum))
            {
                Scores[playa.TeamNum] = 0;
            }
        }
    }

    /// <summary>
    /// Linear search by PlayerNum. Returns null when no player has that number.
    /// </summary>
    public PlayerInfo GetPlayer(int playernum)
    {
        foreach (PlayerInfo playa in Players)
        {
            if (playa.PlayerNum == playernum)
            {
                return playa;
            }
        }

        return null;
    }

    public void PlayerDisconnected(int goneplayer)
    {
        Debug.Log("Disconnected " + goneplayer);

        // A player number missing from Refs.Ref.Players is ignored entirely.
        if (!Refs.Ref.Players.ContainsKey(goneplayer))
        {
            return;
        }

        // The rematch UI is told about the leaver even when the round has already ended. After
        // that point only an unfinished round is ended, with the remaining side winning by
        // default.
        PlayerLeftIsWinner = goneplayer == winplayer;
        NewDorreriaUnityWinLose.ReadyChanged(goneplayer, RematchReadyState.Gone);
        WinLoseMenuHandler.OtherPlayerQuit(goneplayer);

        if (CurrentRound.RoundOver)
        {
            return;
        }

        CurrentRound.RoundOver = true;
        // Skill is adjusted with the leaver treated as the loser.
        IncrementSkill(goneplayer);
        InMatchMenu.ExitMenu();
        Refs.Ref.Players[goneplayer].ActualDie();
        ArenaRefs.Instance.YouWinByDeFault.SetActive(true);
        MusicPlayer.StopMusic();
        MusicalStings.PlaySting(Stings.Victory);

        if (!CustomMatch)
        {
            // Passes 3.5 and true here, against 10 and false from PlayerDied. The flag keeps a
            // later PlayerDied from reporting the match end again.
            Refs.Ref.GM.TellPelraZoMatchIsOver(goneplayer, 3.5f, true);
            toldPelraZoAlready = true;
        }
    }

    /// <summary>
    /// Order matters. Tutorial demo, custom and proper tutorial matches each hand the death
    /// elsewhere and return before any round bookkeeping.
    /// </summary>
    public void PlayerDied(int deadplayer)
    {
        if (TuteDemo)
        {
            ArenaRefs.Instance._TuteDemoController.PlayerDied();
            return;
        }

        if (CustomMatch)
        {
            MatchManager.PlayerDied(deadplayer);
            return;
        }

        if (ProperTutorial)
        {
            // In the proper tutorial, only player 1's death reloads the map, and it does so after
            // the GM's round-over step.
            if(deadplayer == 1)
            {
                Refs.Ref.GM.RoundOver(ReloadProperTuteLvlIDied);
            }

            return;
        }

        if (CurrentRound.RoundOver)
        {
            return;
        }

        // A null result leaves RoundOver false, so a later death can still end the round.
        int? winteam = Refs.Ref.Teams.GetWinningTeam();

        if (winteam == null)
        {
            return;
        }

        CurrentRound.RoundOver = true;
        PlayOldPostMatchThing(winteam.Value);

        if (!toldPelraZoAlready)
        {
            Refs.Ref.GM.TellPelraZoMatchIsOver(deadplayer, 10, false);
        }
    }

    void ReloadProperTuteLvlIDied()
    {
        ProperTutorialMan.ReloadTuteMap();
    }

    /// <summary>
    /// Static, and works on Refs.Ref.GM._Match rather than on an instance. The winning team is the
    /// one whose key matches. The losing team is the last other team that still has members. The
    /// first member key of each team is taken as winner and loser, so team 1 {player 1} against
    /// team 2 {player 2} calls ClassicMatchOverProcedure(1, 2).
    /// </summary>
    public static void PlayOldPostMatchThing(int winningteam)
    {
        Team winteam = null;
        Team loseteam = null;

        foreach (KeyValuePair<int, Team> kvp in Refs.Ref.Teams.Teams)
        {
            if (kvp.Key == winningteam)
            {
                winteam = kvp.Value;
            }
            else if (kvp.Value.Members.Count > 0)
            {
                loseteam = kvp.Value;
            }
        }

        Refs.Ref.GM._Match.Scores[winteam.TeamNum]++;
        Refs.Ref.GM._Match.ClassicMatchOverProcedure(winteam.Members.Keys.ToArray()[0], loseteam.Members.Keys.ToArray()[0]);

        if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Demo)
        {
            DemoModeReplayer.OneReplayDone();
        }
    }
    
    /// <summary>
    /// Stores the winner and loser for ShowPostMatchScreen, slows time to Constants.SlowMoTimeScale
    /// and cuts input. The GM calls ShowPostMatchScreen when its round-over step ends, and that
    /// call restores timeScale to 1.
    /// </summary>
    public void ClassicMatchOverProcedure(int winplayer, int loseplayer)
    {
        this.winplayer = winplayer;
        this.loseplayer = loseplayer;
        InMatchMenu.ExitMenu();
        MusicPlayer.StopMusic();
        Time.timeScale = Constants.SlowMoTimeScale;
        InputManager.SetControllingWhat(ControllingWhat.Nothing);
        Refs.Ref.GM.RoundOver(ShowPostMatchScreen);
    }

    int GetWinPlayerIndex(int deadplayer)
    {
        foreach (int id in Refs.Ref.Players.Keys)
        {
            if (id != deadplayer)
            {
                return id;
            }
        }

        return deadplayer;
    }

    /// <summary>
    /// Runs only when ShallIsendMultiplayerMsgs allows it. The local skill rises by one when
    /// someone else is the loser and falls by one when the local peer is. It is clamped to 0..100
    /// and then saved, so a win at 100 stays 100.
    /// </summary>
    void IncrementSkill(int deadplayer)
    {
        if (!MyGSManager.Instance.ShallIsendMultiplayerMsgs())
        {
            return;
        }

        if (MyGSManager.WhatsMyPeerID() != deadplayer)
        {
            Refs.Ref.LocalAppearance.Skill++;
        }
        else
        {
            Refs.Ref.LocalAppearance.Skill--;
        }

        Refs.Ref.LocalAppearance.Skill = Mathf.Clamp(Refs.Ref.LocalAppearance.Skill, 0, 100);
        MyGSManager.Instance.SaveAppearancetoServer(Refs.Ref.LocalAppearance);
        VisDebug.SetTxt(Refs.Ref.LocalAppearance.Skill.ToString());
    }

    /// <summary>
    /// Uses fixed players 1 and 2 and shows the post-match screen directly, skipping the
    /// slow-motion step.
    /// </summary>
    public void TestPostMatch()
    {
        winplayer = 1;
        loseplayer = 2;
        ShowPostMatchScreen();
    }

    public void ShowPostMatchScreen()
    {
        Time.timeScale = 1;
        VictoryOrDefeatMusic(winplayer);
        // Both stored player numbers must be keys of Refs.Ref.Players here.
        var postmatch = GameObject.Instantiate(Refs.Ref._Prefabs.NewWinLose);
        postmatch.GetComponent<NewDorreriaUnityWinLose>().Init(Refs.Ref.Players[winplayer], Refs.Ref.Players[loseplayer]);
    }

    /// <summary>
    /// Demo matches always play the victory sting. Otherwise the sting is victory when the winner
    /// is local and defeat when the winner is remote.
    /// </summary>
    void VictoryOrDefeatMusic(int winplayer)
    {
        if(MatchType == SpecialMatchType.Demo)
        {
            MusicalStings.PlaySting(Stings.Victory);
            return;
        }

        if (Refs.Ref.Players[winplayer].Pinfo._LocalOrRemote == LocalOrRemote.Local)
        {
            MusicalStings.PlaySting(Stings.Victory);
        }
        else
        {
            MusicalStings.PlaySting(Stings.Defeat);
        }
    }
    
    /// <summary>
    /// Ignored until the round is over. CheckRestart runs after each local player is marked, so
    /// with two local players and no remote players the restart fires on the second mark.
    /// </summary>
    public void LocalRestartCommandGiven()
    {
        if (!CurrentRound.RoundOver)
        {
            return;
        }

        MyGSManager.Instance.IveSaidAnotherRound();

        foreach (Player playa in Refs.Ref.Players.Values)
        {
            if (playa.Pinfo._LocalOrRemote == LocalOrRemote.Local)
            {
                CurrentRound.RestartCommands[playa.Pinfo.PlayerNum] = true;
                NewDorreriaUnityWinLose.ReadyChanged(playa.Pinfo.PlayerNum, RematchReadyState.Ready);
                CheckRestart();
            }
        }
    }

    public void RemoteRestartCommandGiven(int playernum)
    {
        if (!CurrentRound.RoundOver)
        {
            return;
        }

        NewDorreriaUnityWinLose.ReadyChanged(playernum, RematchReadyState.Ready);
        CurrentRound.RestartCommands[playernum] = true;
        CheckRestart();
    }

    void CheckRestart()
    {
        if (CurrentRound.CheckAllGaveRestartCommand())
        {
            NewRound(true);
        }
    }

    /// <summary>
    /// Only local matches that have a random map list move to a new map. The new Round starts with
    /// RoundOver false and every restart flag false.
    /// </summary>
    public void NewRound(bool rematch = false)
    {
        if (MatchType == SpecialMatchType.Local && RandomMapIndices != null)
        {
            Map = MapRandomizer.GetNextMap(this);
        }

        RoundNumber++;
        CurrentRound = new Round(Players, rematch);
        Refs.Ref.GM.LoadArena();
    }

    public bool DoesMatchHaveRemotePlayers()
    {
        foreach (PlayerInfo playa in Players)
        {
            if (playa._LocalOrRemote == LocalOrRemote.Remote)
            {
                return true;
            }
        }

        return false;
    }

    public bool IsThereMoreThanOnePlayer()
    {
        return Players.Length > 1;
    }
}
