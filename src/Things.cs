/*
 * Enums for match game options and for menu screens. Menu values count up from GameLoaded at zero,
 * so reordering them renumbers any stored menu value.
 */
using UnityEngine;

public enum MatchGameOptions
{
    Rotatelazers, MaxLazerSize, ExclusionZonesGoOnDeath, BlocksGoOnDeath
}

public enum Menus
{
    GameLoaded, StartMenu, MainMenu, PlayMenu, Online, CustomMatch, VsAI, Options, Audio, Language, WinLose, WinLoseQuitOnly, VS, Join, ChangeName, KeyBinds, ChooseAI,
    KickStarter, Thanks, HostJoinSpectate, ThankPeople, CustomiseCharacter, OldVersionNoOnline, ExitGame, HostGameOptions, ExitMatch, Lobby, SwapAccount, ReplayViewer, ExtraStuff,
    CharacterCreator, EventModeLobby, Graphics
}
