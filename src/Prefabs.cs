/*
 * Holds prefab references assigned in the Unity inspector. It maps three enums, for placeable
 * things, characters and map editor tools, to the matching prefab. References holds this component
 * as _Prefabs and instantiates Colours from it. An unassigned field stays null, and the lookups
 * return it unchanged.
 */
using UnityEngine;

public class Prefabs : MonoBehaviour {


	/// <summary>
	/// Instantiated once by References.SpawnColours, which takes its playerColours component.
	/// </summary>
	public GameObject Colours;
	/// <summary>
	/// Also returned by GetThing for Things.Player.
	/// </summary>
	public GameObject Player;
	public GameObject Cursor;
	public GameObject Receptacles;
	public GameObject Volume;
	public GameObject BaseCore;
	public GameObject EnergyPipe;
	public GameObject ExclusionZone;
	public GameObject TriggerZone;
	public GameObject ProperTuteMusic;
	public GameObject Num;

	/// <summary>
	/// Map-editor prefabs, one for each tool mode handled by GetMapEditorElement.
	/// </summary>
	public GameObject MapMaker_Volume;
	public GameObject MapMaker_Base;
	public GameObject MapMaker_PowerNode;
	public GameObject MapMaker_Pipe;
	public GameObject MapMaker_Block;
	public GameObject MapMaker_SpawnZone;
	public GameObject MapMaker_ExclusionZone;
	public GameObject MapMaker_TriggerZone;


	/// <summary>
	/// Character prefabs chosen by GetCharacterArt; LazerGrrl is also its fallback.
	/// </summary>
	public GameObject LazerGrrl;
	public GameObject RoboTron;
	public GameObject Ninjama;
	public GameObject Kingdog;
	public GameObject Sally;
    public GameObject Pig;

	/// <summary>
	/// These effect and art prefabs are not used by the lookup methods in this class.
	/// </summary>
	public GameObject DorreriaBlockSplosion;
	public GameObject DorreriaPlayerSplosion;

    public GameObject LazerBeamEnd;
    public GameObject PowerLines;
	public GameObject Shadow;
	public GameObject EnergyBall;
    public GameObject Ringu;
    public GameObject LineRing;
    public GameObject Circlu;
	public GameObject LazerHit;
	public GameObject StaticEnergyBall;
	public GameObject LazerBeam;
	public GameObject Kamehameha;

	public GameObject BlockART_Wall;
	public GameObject BlockART_Pgen;
	public GameObject BlockART_Lazer;
	public GameObject BlockART_InertBlock;
	public GameObject BlockART_SuperInertBlock;
	public GameObject BlockART_IndieShop;

	public GameObject Holegroup;
	public GameObject LazerHolegroup;
	public GameObject ShopHolegroup;

	
	/// <summary>
	/// Wall, Pgen, Lazer, WeakWall, SuperWall, FuelNode and IndieShop below are the block prefabs
	/// GetThing returns. The surrounding menu and UI fields are not used by the lookups.
	/// </summary>
	public GameObject Splosion;
	public GameObject PlayerDeath;
    public GameObject HitButtonDing;
	public GameObject Wall;
    public GameObject Pgen;
    public GameObject Lazer;
	public GameObject WeakWall;
	public GameObject SuperWall;
	public GameObject FuelNode;
	public GameObject IndieShop;
	public GameObject BlockerCanvas;
	public GameObject Versus;
	public GameObject NewWinLose;
	public GameObject WinLoseMenu;
	public GameObject MenuItemPrefab;
	public GameObject MenuItemBoolPrefab;
	public GameObject MenuItemPrefabDiscord;
	public GameObject MenuItemPrefabKickStarter;
	public GameObject MenuVolumePrefab;
	public GameObject MenuJoin;
	public GameObject JoinHostSpectate;
	public GameObject MenuChangeUserName;
	public GameObject MenuKeyBinds;
	public GameObject MenuChooseAI;
	public GameObject MenuKickstarter;
	public GameObject Thanks;
	public GameObject OldVersionNoOnline;
	public GameObject TweakControls;
    public GameObject TweakControlsAndroid;
	public GameObject ThanksPeople;
	public GameObject CustomizeCharacter;
	public GameObject ExtraHostGame;
	public GameObject InGameMenu;
	public GameObject LobbyMenu;
	public GameObject AccountMenu;
	public GameObject ReplayMenu;
	public GameObject CharacterCreatorMenu;
	public GameObject UIPopupMessage;
	public GameObject EnterMapNameModal;
	public GameObject ControlTweakBar;
	public GameObject ControlTweakFloat;
	public GameObject ControlTweakBool;
	public GameObject ControlResetButton;
	public GameObject TuteDemoMessage;
	public GameObject SwitchEventMode;
	public GameObject EventModeLobby;
	public GameObject RightSideOfScreenMessage;
	public GameObject BottomOfScreenMessage;
	public GameObject YouWinTutorial;
	public GameObject GoalOutline;
	public GameObject Intertitle;
	public GameObject CatPawDpad;
	public GameObject CatPawAction;
	public GameObject OneByOneGoal;
	public GameObject VirtualJoystick;
	public GameObject TapFeedback;

	/// <summary>
	/// Lobby prefabs, not used by the lookup methods in this class.
	/// </summary>
	public GameObject LobbyMapParent;
	public GameObject SpawnPoint;
	public GameObject LobbyPlayer;

	public GameObject LobbySpectatorBox;
	public GameObject LobbyKickBox;

    /// <summary>
    /// Maps a Things value to its prefab; any value without a case falls back to Wall rather than
    /// null.
    /// </summary>
    public GameObject GetThing(Things ting)
    {
        switch (ting)
        {
            case Things.Wall:
                return Wall;
            case Things.Pgen:
                return Pgen;
			case Things.Lazer:
				return Lazer;
			case Things.Player:
				return Player;
			case Things.WeakWall:
				return WeakWall;
			case Things.SuperWall:
				return SuperWall;
			case Things.PowerNode:
				// PowerNode is served by the FuelNode field, since no field is named PowerNode.
				return FuelNode;
			case Things.IndieShop:
				return IndieShop;
        }
        return Wall;
    }

	/// <summary>
	/// Any character without its own case gets LazerGrrl.
	/// </summary>
	public GameObject GetCharacterArt(Characters CharacterNum)
	{
		switch(CharacterNum)
		{
			case Characters.Pig:
				return Pig;
			case Characters.Sally:
				return Sally;
			case Characters.RoboTron:
				return RoboTron;
			case Characters.Ninjama:
				return Ninjama;
			case Characters.KingDog:
				return Kingdog;
			default:
				return LazerGrrl;
		}
	}

	/// <summary>
	/// Unlike the other lookups, an unhandled tool mode returns null, so callers must check before
	/// instantiating.
	/// </summary>
	public GameObject GetMapEditorElement(MapEditorToolMode element)
	{
		switch(element)
		{
			case MapEditorToolMode.Volume:
				return MapMaker_Volume;
			case MapEditorToolMode.Base:
				return MapMaker_Base;
			case MapEditorToolMode.Pipe:
				return MapMaker_Pipe;
			case MapEditorToolMode.PowerNode:
				return MapMaker_PowerNode;
			case MapEditorToolMode.Block:
				return MapMaker_Block;
			case MapEditorToolMode.SpawnZone:
				return MapMaker_SpawnZone;
			case MapEditorToolMode.ExclusionZone:
				return MapMaker_ExclusionZone;
			case MapEditorToolMode.Trigger:
				return MapMaker_TriggerZone;
			default:
				return null;
		}

		

	}
}
