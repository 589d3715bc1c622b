/*
 * Shared enums for interface text keys, directions, shop wares, kinds of thing, block types, local
 * or remote, damage levels, start and end rooms, and event modes. All use implicit values counting
 * up from zero in declaration order, so any stored or transmitted integer depends on that order.
 */
using UnityEngine;

/// <summary>
/// Keys for interface strings; each value is the key's position, so adding a key anywhere but the
/// end renumbers every key after it.
/// </summary>
public enum RandomStrings
{
    DemoMode, PressAnyKeytoplay, PressStartToSkip, PressSpace, PressEnter, Done, PracticeWhileWait, SearchingForMatch,
    BlocksDestroyedPerMinute, OtherPlayerDiscon, UWinByDefault, Esctogoback, Start, Play, Online, Local, Tutorial, Options,
    Back, Again, Audio, Language, English, Portuguese, Spanish, QuickMatch, CustomMatch, Join, Host, SetName, Refresh, Change,
    Success, Failed, Controls, PressKey, Player, Up, Down, Right, Left, Action, VSAI, HostingMatchAs, WaitingForJoin,
    BadWordDetected, WedLikeToExpand, NotConnected, KeyBinds, CustomizeChar, MoveTime, TurnTime, MoveThreshold, MoveTimeDescription,
    TurnTimeDescription, MoveThresholdDescription, ClickHere, WantMoreColors, MoreColorsFind, French, Hold, Turn, UpdateRequired, UpdateMessage,
    EscToQuit, Free, TurnThreshold, TurnThresholdDescription, ExitGame, Yes, No, Quit, Concede, Account, HasArrived, HasLeft, Ready, UnReady,
    Launch, UAreHostNow, UGotKicked, MatchInProgress, Replays, MapMaker, Extra, MapSaved, MapSaveFailed, TriggerThreshold, TriggerThresholdDescription,
    FreeMoveTouchTurn, FreeMoveTouchTurnDescription, FreeMoveTouchMinMov, FreeMoveTouchMinMovDescription, FreeMoveTouchMaxMov, FreeMoveTouchMaxMovDescription,
    InvisibleDragOriginSpeed, InvisibleDragOriginSpeedDesc, StopOnReverse, InvertHold, DontTurnOnMove, QuickRotate, StopOnReverseDesc, InvertHoldDesc, DontTurnOnMoveDesc, QuickRotateDesc,
    UseGamepads, UseGamepadsDesc, FreeMoveSnap, FreeMoveSnapDesc, RetryMap, FastPacedPVP,
    BuildYourBase, EarnEnergy, BuildLazers, DestroyYourOpponent, Thisisyourbase, YouBuyBlocksHere, ThisIsYourEnergy, BuyingCostsEnergy,
    BuyStuff, ThisIsIncomeGauge, IncomeIsCrucial, BuyAReactor, PlaceItOnTheGreenThing, ReactorsOnGreenThingsMakeEnergy, YouHaveOneIncomeNow, BuyAWall, PlaceItHere,
    YouConnectedAReactor, YouHaveTwoIncomeNow, BuildAndConnectAThird, NowWeHaveMoreLazers, LazersUseIncomeTowork, DisconnectLazers, YouHaveLotsNow, DestroyEnemy,

    GetToTheGoal, Training, FinalTest, BeatTheBot, GetToGoalMoveBoxes,
    UseWASDToMove, UseSpaceForAction, PressSpaceToContinue, TapToContinue, TriggerToContinue,
    LeftStickToMove, RightStickPlusTrigger,
    Graphics,
}

/// <summary>
/// Four directions; Up is zero, so an unset Direction reads as Up.
/// </summary>
public enum Direction
{
    Up, Down, Left, Right
}

/// <summary>
/// Shop items; Wall, Pgen and Lazer have the same names and values, 0 to 2, as in Things, while
/// Barrier and SuperBarrier have no namesake there.
/// </summary>
public enum ShopWares
{
    Wall, Pgen, Lazer, Barrier, SuperBarrier
}

/// <summary>
/// Kinds of thing; Nothing is 13, not zero, so an unset Things value is Wall.
/// </summary>
public enum Things
{
    Wall, Pgen, Lazer, Player, WeakWall, SuperWall, UltraWall, BankBlock, PowerNode, BankEnergyConnection, Doorway, Switch,
    Shop, Nothing, BorderWall, PipeSegment, MapPipeSegment, IndieShop
}

/// <summary>
/// None is last, at 3, so the default BlockTypes value is Solid.
/// </summary>
public enum BlockTypes
{
    Solid, Shop, Power, None
}

public enum LocalOrRemote
{
    Local, Remote
}

/// <summary>
/// Damage levels; each member's integer is one less than its spelled-out number, e.g. OneNormal is
/// 0 and ThreeMega is 2.
/// </summary>
public enum DamageType
{
    OneNormal, TwoSuper, ThreeMega, FourUltra, FiveLazerBlocks, SixLazerBlocks, SevenLazerBlocks, EightLazerBlocks,
    NineLazerBlocks, TenLazerBlocks
}

/// <summary>
/// None is zero, so an unset StartEndRoom is neither Start nor End.
/// </summary>
public enum StartEndRoom
{
    None, Start, End
}

/// <summary>
/// NotEventMode is zero, the value of any unset EventModeTypes field.
/// </summary>
public enum EventModeTypes
{
    NotEventMode, OldEventMode, NewEventMode
}
