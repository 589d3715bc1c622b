/*
 * Builds the OldMatch held in _Match for each way a game can start: local, online, AI, tutorial,
 * practice and replay. It then loads the arena scene named by that match's map. Each start path
 * fills or replaces _Match before LoadArena, which reads _Match.Map. The class also runs realtime
 * delays for round-end and match-over calls and forwards disconnects to the current match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMaster : MonoBehaviour {

	/// <summary>
	/// The match being set up or played; each launch path replaces it.
	/// </summary>
	public OldMatch _Match;

	public void LoadAiTuteAfterInterTitle()
	{
		StartCoroutine(WaitForInterTitleThenLoadAiTute());
	}

	IEnumerator WaitForInterTitleThenLoadAiTute()
	{
		// Waits for the intertitle coroutine to finish before the tutorial cleanup and the bot
		// match start.
		yield return StartCoroutine(InterTitleMan.Instance.ShowInterTitle(Constants.GetRandomString(RandomStrings.FinalTest),Constants.GetRandomString(RandomStrings.BeatTheBot), true));

		ProperTutorialMan.CleanUp();
		StartAIMatch(AIPersonas.TutorialBot);
	}




	public void CustomMatchReplayLaunched(MatchRecording recording, bool demomode = false, bool tutedemo = false)
	{
		// Cleared before the match is rebuilt from the recording.
		MatchManager.RoundIsOver = false;

		_Match = MatchFromMatchData.GetMatch(recording.MatchData, recording.MyPlayerNum);
		foreach (PlayerInfo p in _Match.Players)
		{
			// Every player in a replay is marked Remote, including the recording's own player
			// number.
			p._LocalOrRemote = LocalOrRemote.Remote;
		}

		_Match.Recording = recording;
		_Match.TuteDemo = tutedemo;

		// Chooses the menu after the replay. A non-demo replay sets the replay viewer, and
		// tutedemo then overrides it with the main menu because that check runs last. Demo mode
		// without tutedemo keeps the previous choice, and demomode false with tutedemo true ends
		// at MainMenu.
		if (demomode)
		{
			_Match.MatchType = SpecialMatchType.Demo;
		}

		if (!demomode)
		{
			MenuSceneMan.WhichMenuToGoto = Menus.ReplayViewer;
		}

		if (tutedemo)
		{
			MenuSceneMan.WhichMenuToGoto = Menus.MainMenu;
		}
		LoadArena();
	}


    public void CustomMatchLaunchedLocal(OldMatch matchdata)
    {
		_Match = matchdata;
		LoadArena();
    }
	public void CustomMatchLaunched(MatchData matchdata)
	{
		// This client's player number comes from its peer ID.
		_Match = MatchFromMatchData.GetMatch(matchdata, MyGSManager.WhatsMyPeerID()); 
		LoadArena();
	}
	public void StartSearch()
	{
		NewMatch(CreatePracticePlayerinfo());
		// Practice while searching: the second player is a dummy marked Remote, and the search
		// starts before the arena scene loads.
		_Match.MatchType = SpecialMatchType.Practice;
		Refs.Ref._MatchSearcher.SearchForMatch();
		LoadArena();
	}
	public void HostingGameGotoPractice()
	{
		NewMatch(CreatePracticePlayerinfo());
		_Match.MatchType = SpecialMatchType.Practice;
		_Match.IaminWaitingRoom = true;
		LoadArena(); 
	}

	public void RemoteMatchReady(PlayerInfo[] playas)
	{
		NewMatch(playas);
		LoadArena();
	}

	public void StartTutorial()
	{

		NewMatch(CreateTutorialPlayerinfo());
		_Match.MatchType = SpecialMatchType.Tutorial;

		LoadArena();
	}

	public void StartDemo()
	{
		DemoModeReplayer.EnterDemoReplayMode();
	}


	public void StartAIMatch(AIPersonas persona)
	{
		CreateAIMatchInfo(persona);
		LoadArena();
	}

	public void CreateAIMatchInfo(AIPersonas persona)
	{
		// The local player array is built with the colour index of the chosen AI persona.
		NewMatch(PlayerInfoFromNET.CreateLocalPlayerinfo(AIPersonalities.GetPersonality(persona).ColorsIndex));
		_Match.VSAI = true;
		// Index 1 is the second player slot, so this relies on the array from
		// CreateLocalPlayerinfo having at least two entries.
		_Match.Players[1].AI = true;
		_Match.Players[1].AddAIPersonality(persona);
	}

	public void CreateAIVsVATestInfo()
	{
		NewMatch(PlayerInfoFromNET.CreateLocalPlayerinfo());
		_Match.Players[1].AI = true;
		_Match.Players[0].AI = true;
		// In this test both players are AI, and the first is forced to body 0.
		_Match.Players[0].Appearance.BodyNum = 0;
	}

	public void StartSPTute()
	{

		NewMatch(PlayerInfoFromNET.CreateLocalPlayerinfo());
		_Match.Players[1].AI = true;
		_Match.Players[1].AddAIPersonality(AIPersonas.TutorialBot);
		_Match.MatchType = SpecialMatchType.ConTute;
		_Match.VSAI = true;

		LoadArena();
	}

	public void StartThisMatch(OldMatch match)
	{
		_Match = match;
		LoadArena();
	}


	public void StartConTute()
	{
		NewMatch(PlayerInfoFromNET.CreateLocalPlayerinfo());
		_Match.MatchType = SpecialMatchType.ConTute;
		LoadArena();
	}

	public void StartControlsTweak()
	{
		// The return menu is set to Options before the local match is built.
		MenuSceneMan.WhichMenuToGoto = Menus.Options;
		CreateLocalMatchInfo();
		_Match.ControlsTweak = true;
		LoadArena();
    }

	public void StartLocalMatch(DefaultMapType mapType = DefaultMapType.Arena, MapGenerationOptions pcgoptions = null, int numPlayersPerTeam = 1)
	{
		CreateLocalMatchInfo(numPlayersPerTeam);

		// A Random map generates an index sequence and takes its first map. Procedural builds
		// fresh map data from pcgoptions, and any other type uses its stored default map.
		if (mapType == DefaultMapType.Random)
		{
			_Match.RandomMapIndices = MapRandomizer.GenerateRandomMapIndices();
			_Match.Map = MapRandomizer.GetNextMap(_Match);
		}
		else if (mapType == DefaultMapType.Procedural)
		{
			_Match.Map = new MatchMapData();
			_Match.Map.MapType = DefaultMapType.Procedural;
			_Match.Map.MapData = MapGenerator.GenerateMap(pcgoptions);
		}
		else
		{
			_Match.Map = DefaultMapData.MatchMapDataFromMapType(mapType);
		}

		LoadArena();
	}

	public void CreateLocalMatchInfo(int numPlayersPerTeam = 1)
	{
		NewMatch(PlayerInfoFromNET.CreateLocalPlayerinfo(numPlayersPerTeam:numPlayersPerTeam));
		_Match.MatchType = SpecialMatchType.Local;
		

	}


	void NewMatch(PlayerInfo[] playas)
	{
		_Match = new OldMatch(playas);
	}


	PlayerInfo[] CreatePracticePlayerinfo()
	{
		PlayerInfo[] playas = PlayerInfoFromNET.CreateLocalPlayerinfo();
		playas[1].Dummy = true;
		playas[1]._LocalOrRemote = LocalOrRemote.Remote;
		return playas;
	}


	PlayerInfo[] CreateTutorialPlayerinfo()
	{
		PlayerInfo[] playas = PlayerInfoFromNET.CreateLocalPlayerinfo();
		playas[1].AI = true;
		return playas;
	}

	public void LoadArena()
	{
		// The scene name is derived from _Match.Map, so _Match must already hold a map.
		SceneManager.LoadScene(DefaultMapData.DefaultMapToSceneName(_Match.Map));
	}

	public void TellPelraZoMatchIsOver(int deadplayer, float waittime, bool sendifNotHost)
	{
		StartCoroutine(TellPelraZoAfterWaiting(deadplayer, waittime, sendifNotHost));
	}


	IEnumerator TellPelraZoAfterWaiting(int deadplayer, float waittime, bool sendifNotHost)
	{
		// Realtime waits ignore Time.timeScale, so the delay keeps its full length during slow
		// motion.
		yield return new WaitForSecondsRealtime(waittime);
		TellPelraZoMatchOver.TellPelraZoMatchIsOver(deadplayer,sendifNotHost);
	}

	public void RoundOver(EmptyCallback callback)
	{
		StartCoroutine(WaitDuringSlowMo(callback));
	}

	IEnumerator WaitDuringSlowMo(EmptyCallback callback)
	{
		yield return new WaitForSecondsRealtime(Constants.AfterDeathDuration);
		callback();
	}


	public void PlayerDisconnected(int goneplayer)
	{
		// With no match yet there is nothing to notify.
		if (_Match != null)
		{
			_Match.PlayerDisconnected(goneplayer);
		}
	}






}
