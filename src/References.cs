/*
 * Registry that sets itself as Refs.Ref on enable and creates the player colour palette once. It
 * also resets the grids and player lookups for a fresh match. GameOptions reads options from
 * MatchManager's pending match data and falls back to a default set when any link is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

public class References : MonoBehaviour {

	[NonSerialized]
	public bool Multiplayer;

	 
	public GameMaster GM;
	public Prefabs _Prefabs;

	[NonSerialized]
	public playerColours _playerColours;


	public Sprite[] PlayerSprites;
	public Sprite[] VisorSprites;

	public PlayerAppearance LocalAppearance = new PlayerAppearance();

	public VFX _VFX;
	public AudioMixer Mixer;

    public ThingGrid _SolidsGrid;
    public ThingGrid _PowerNodes;
	public ThingGrid PipeGrid;
	




    public Dictionary<int, Player> Players;

	public MatchSearcher _MatchSearcher;

    public Dictionary<LeftRight, Player> PlayersBySide;
	public TeamsManager Teams = new TeamsManager();




	public MyMaterials MyMaterials;

	private MatchGameOptionsData GenericGameOptions = new MatchGameOptionsData();

	public void OnEnable()
	{
		// Must come before SpawnColours, which reads prefabs through Refs.Ref.
		Refs.Ref = this;
		SpawnColours();
		ClearAll();
	}

    void SpawnColours()
	{
		// Keeps a single palette object even when OnEnable runs again, as PERSISTANTSpawner
		// triggers.
		if (_playerColours != null) { return; }

		_playerColours = Instantiate(Refs.Ref._Prefabs.Colours, transform).GetComponent<playerColours>();
	}

	public MatchGameOptionsData GameOptions
	{
		get
		{
			// Each link of the chain is checked for null in turn, and a missing link at any depth
			// returns the shared GenericGameOptions.
			if(MatchManager.PendingMatchData == null) { return GenericGameOptions; }
            if (MatchManager.PendingMatchData.MapData == null) { return GenericGameOptions; }
			if(MatchManager.PendingMatchData.MapData.MapData == null) { return GenericGameOptions; }
            if (MatchManager.PendingMatchData.MapData.MapData.GameOptions == null) { return GenericGameOptions; }

			return MatchManager.PendingMatchData.MapData.MapData.GameOptions;
		}
	}

	public ColourPalette CurrentLocalColor()
	{
		return _playerColours.GetPalette(LocalAppearance.Colour);
	}

	 public Player GetPlayer(int playernum)
    {
        // An unknown number returns null instead of throwing.
        if (!Players.ContainsKey(playernum)) { return null; }
        return Players[playernum];
        
    }

	/// <summary>
	/// Replaces the grids, player dictionaries and teams with new empty ones; Multiplayer,
	/// LocalAppearance and the palette are kept.
	/// </summary>
	public void ClearAll()
	{
		 _SolidsGrid = new ThingGrid();
		_PowerNodes = new ThingGrid();
		PipeGrid = new ThingGrid();
		Players = new Dictionary<int, Player>();
		Teams = new TeamsManager();
		PlayersBySide = new Dictionary<LeftRight, Player>();
	}
}
