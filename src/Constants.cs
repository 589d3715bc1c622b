/*
 * Gathers the game's shared settings into one static class: scene names, storage keys, gameplay
 * and display tuning numbers, sound values, message opcodes, server-side names and localized text
 * tables. Most entries are compile-time constants, and many are derived from others, so one edit
 * can change a whole chain of values. Some static fields hold switches and defaults that running
 * code may reassign. Control settings span three dictionaries keyed by ControlPrefs: one maps each
 * setting to its data type, and separate bool and float tables hold live values that the Get and
 * Set helpers read and change in place.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Every static field is initialized once, in textual order, when the type is first used. If any
/// initializer throws, such as a dictionary literal with a duplicate key or a failing
/// GetDefaultControlScheme call, the runtime raises TypeInitializationException and every later use
/// of Constants fails the same way. Const members work differently: the compiler copies their
/// values into each place that names them, so they cost nothing at run time and cannot be
/// reassigned.
/// </summary>
public static class Constants
{

	//scene stuff
	public const string SceneName_Arena = "Room_Arena_Protolike";
	/// <summary>
	/// Scene names and the other string keys in this class are matched by exact text wherever they
	/// are used. A rename or typo in only one place is not caught by the compiler and shows up only
	/// as a failed lookup when that code runs.
	/// </summary>
	public const string SceneName_MainMenu = "DorreriaMenu";
	public const string SceneName_MapMaker = "MapEditor";
	public const string SceneName_GameLoadedScene = "GameLoadedScene";
	public const string SceneName_PelraZoStart = "PelraZoStart";
	/// <summary>
	/// SceneName_Empty is an ordinary name like the others, not an empty string, so it can be told
	/// apart from a missing value.
	/// </summary>
	public const string SceneName_Empty = "Empty";

	//player prefs
	public const string PPMasterVolume = "mastervol";
	/// <summary>
	/// These preference keys must stay distinct from one another, since two settings sharing a key
	/// would overwrite each other's stored value; all eleven PP and PlayerPrefsKey entries in this
	/// class currently differ. Changing a key's text leaves any value already saved under the old
	/// text unread, so a reader then gets whatever it does for a missing key.
	/// </summary>
	public const string PPMusicVolume = "musicvol";
	public const string PPSFXVolume = "sfxvol";
	public const string PPLanguage = "language";
	/// <summary>
	/// PPAllControls and the EventAttribute_controls string further down are different texts
	/// ("allcontrols" and "controls"), so they are separate keys in separate places and cannot be
	/// swapped for one another.
	/// </summary>
	public const string PPAllControls = "allcontrols";

	public const string ResourcesDefaultMapListName = "ListOfDefaultMaps";
	public const string ResourcesDefaultMapFolder = "DefaultMaps";
	public const string PreviewImgAddendum = "MAPPREVIEWIMG";
	/// <summary>
	/// PreviewImagesMapFolder and MapImagesDirectoryName below hold different texts, so preview
	/// images kept under these two names never share a folder name.
	/// </summary>
	public const string PreviewImagesMapFolder = "PreviewImages";
	//PPKEYS
	public const string PPControlScheme = "controlscheme";
	/// <summary>
	/// These two entries are only the key names under which an account username and password are
	/// stored; the stored values themselves are not held in this class.
	/// </summary>
	public const string PlayerPrefsKey_GSUsername = "GSUsername";
	public const string PlayerPrefsKey_GSPassword = "GSPassword";
	/// <summary>
	/// PPTutorialDone is the storage key, while the static TutorialDone field below is an in-memory
	/// flag that starts false. Nothing in this class copies one into the other, so code that reads
	/// the stored key has to set the field itself if the two are meant to agree.
	/// </summary>
	public const string PPTutorialDone = "tutorialdone";
	public const string PPMyColour = "MyColour";
	public const string PPMyBody = "MyBody";
	//defaults
	public const int AutoUserNameLength = 16;
	//tutorial
	public static bool TutorialDone = false;


	//demo table
	public const float DemoTime = 60f; // seconds per demo pass
	/// <summary>
	/// If a demo pass and the pause before its reset run back to back, one full demo cycle takes 60
	/// + 5 = 65 seconds. Changing either number changes that total.
	/// </summary>
	public const float BetweenDemosTime = 5f; // seconds before resetting demo
	/// <summary>
	/// CheckServerInterval and refreshButtonLimit just below are both 2 seconds, but they are
	/// separate constants and can be tuned apart. A check repeated at a 2-second interval runs
	/// about 30 times a minute.
	/// </summary>
	public const float CheckServerInterval = 2f;

	//Online Menu
	public const float refreshButtonLimit = 2f;

	//Player Setting Defaults
	public static Languages Language = Languages.English;
	//Control Setting Defaults
	public static ControlSchemes LocalControlScheme = DecideDefaultControlScheme.GetDefaultControlScheme();

	//Float Options
	public static bool Reverse = true;
	/// <summary>
	/// The default spawn points further down, (2, 5) and (14, 5), sit six cells either side of x =
	/// 8, the number held here: 8 − 2 = 6 and 14 − 8 = 6.
	/// </summary>
	public static int XMirrorPos = 8; // set to 0 for no mirror
	public static bool OptionsLobby = false; // setting this to true will make all 6devices use teh same control adn appearance prefs. // there is a package pref for it.
	/// <summary>
	/// Reverse and the rule switches down to ExclusionZoneRetract are static fields, not consts.
	/// Any code can flip them at run time, and every later reader in the process sees the change.
	/// Nothing in this class saves them, so each run starts from the values written here.
	/// </summary>
	public static bool BlockStacksExsplode = true; // (destroy blocks pushed in line with lazers) {
	public static bool LazersReflect = false;// lazers reflect off blocks
	public static bool LazersReflectWhenCross = false; // lazers reflect if they cross eachother
	public static bool MegaLazers = true; // Have MEGA levels
	public static bool FriendlyBlockFire = false; // are blocks you own also destroyed by your lazers?
	public static bool FriendlyPlayerFire = false; //are you also destoryed by you own lazers?
	public static bool BaseDestructable = true;
	public static bool ExclusionZone = false;//Move clock with time- base becomes dangerous to be near by the end of the match
	public static bool ExclusionZoneRetract = true; // Move clock with time- base becomes dangerous to be near by the end of the match
	/// <summary>
	/// ExclusionZoneMoveAmount and ExZRetractTime are consts, so they stay fixed even when the two
	/// exclusion switches above change at run time. The move amount is an int and counts whole
	/// units, while the retract time is a float.
	/// </summary>
	public const int ExclusionZoneMoveAmount = 2;
	public const float ExZRetractTime = 30f;

	// Mouse Input
	public static bool CursorReflect = false; //If true mouse cursor will reflect off blocks like lazers.

	// AI surrender
	public const int SurroundedMaxPlaceTries = 3;          //Number of attempts AI can make replace base from when should_surrender is false

	//basics
	public static Coord DefaultLeftSpawnPos = new Coord(2, 5);
	/// <summary>
	/// The spawn defaults are static fields rather than consts, so an assignment anywhere replaces
	/// the default for every later reader. Both sit on row 5, twelve columns apart.
	/// </summary>
	public static Coord DefaultRightSpawnPos = new Coord(14, 5);
	/// <summary>
	/// The tutorial text for BeatTheBot spells "Lazertron 9000" out literally instead of using this
	/// constant, so changing DefaultName does not change that message.
	/// </summary>
	public const string DefaultName = "Lazertron";

	/// <summary>
	/// ReplaysDirectoryName also serves as the "Replays" label for all five languages in the
	/// RandomMessages table. Renaming the folder therefore also changes the text shown for that
	/// menu entry.
	/// </summary>
	public const string ReplaysDirectoryName = "Replays";
	public const string MapsDirectoryName = "CustomMaps";
	public const string MapImagesDirectoryName = "LocalPreviewImages";
	/// <summary>
	/// DefaultMapsDir and ResourcesDefaultMapFolder above both hold "DefaultMaps" but are separate
	/// constants. Editing one leaves the other unchanged, so code using the two would then point at
	/// different names.
	/// </summary>
	public const string DefaultMapsDir = "DefaultMaps";

	/// <summary>
	/// NeutralPlayerNum and UniversalPlayerNum are two fixed owner numbers one apart, 1000 and
	/// 1001. Any numbering scheme for real players has to avoid both values, or those players would
	/// be mistaken for these owners.
	/// </summary>
	public const int NeutralPlayerNum = 1000;
	public const int UniversalPlayerNum = 1001;
	/// <summary>
	/// NeutralPlayerColorPaletteIndex ties the neutral owner to palette slot 11. If palettes are
	/// zero-based arrays, a palette needs at least 12 colours for this slot to exist.
	/// </summary>
	public const int NeutralPlayerColorPaletteIndex = 11;
	public const int DistOutFromBasePlayerSpawnsAt = 2;
	/// <summary>
	/// The starting energy of 15 is below the bank cap of 35, which leaves 20 units of room. At the
	/// prices below, 15 buys three 5-cost blocks or fifteen 1-cost walls.
	/// </summary>
	public const int DefaultStartingEnergyAmount = 15;
	public const int MaxEnergyBankAmount = 35;

	// BLOCK PRICES
	public const int Price_Wall = 1;
	/// <summary>
	/// Price_Lazer is defined as Price_Pgen, so changing Price_Pgen also reprices lazers. Both
	/// currently cost 5, five times a plain wall.
	/// </summary>
	public const int Price_Pgen = 5;
	public const int Price_Lazer = Price_Pgen;
	/// <summary>
	/// A weak wall costs the same as a plain wall (1), but HP_WeakWall works out to 5 against
	/// HP_Wall's 10, so it buys half the health for the same price. The super wall costs 5, the
	/// same as Price_Pgen.
	/// </summary>
	public const int Price_WeakWall = 1;
	public const int Price_SuperWall = 5;
	//EBANK
	public const int RowsOfEnergyStorage = 7;
	/// <summary>
	/// Integer division gives 35 / 7 = 5 columns, so the grid is 7 × 5 = 35 cells. The division
	/// truncates: a cap of 36 would still give 5 columns and only 35 cells, so the cap should stay
	/// a multiple of the row count. A row count of 0 fails to compile as a constant division by
	/// zero.
	/// </summary>
	public const int ColumnsOfEnergyStorage = MaxEnergyBankAmount / RowsOfEnergyStorage;

	//Energy Stuff
	public const float EnergyGridCycleInterval = 0.5f;
	/// <summary>
	/// EnergyBallValue is the root of the energy chain. Reactor output and basic lazer use are both
	/// defined from it, so changing it rescales both together. LazerEUsePerXSecs_Super is a literal
	/// and does not follow.
	/// </summary>
	public const int EnergyBallValue = 1;
	/// <summary>
	/// With EnergyGridCycleInterval at 0.5, one 2-second rating period spans 2 / 0.5 = 4 grid
	/// cycles. Changing either value changes how many cycles make up a period.
	/// </summary>
	public const float EProductionRatedPerXSecs = 2f;
	/// <summary>
	/// LazersExtraTimeAllowance is a ratio rather than a duration. If it is applied to the 2-second
	/// rating period, lazers get 2 × 1.2 = 2.4 seconds, 20% more time.
	/// </summary>
	public const float LazersExtraTimeAllowance = 1.2f;
	public const int PgenEProductionPerXSecs = EnergyBallValue;//PGENS
	/// <summary>
	/// Production tiers triple at each step: base 1, Mega 1 × 3 = 3, Ultra 1 × 9 = 9. Because each
	/// tier is derived from PgenEProductionPerXSecs, all three move together if EnergyBallValue
	/// changes.
	/// </summary>
	public const int PgenEProductionPerXSecs_Mega = PgenEProductionPerXSecs * 3;
	public const int PgenEProductionPerXSecs_Ultra = PgenEProductionPerXSecs * 9;
	/// <summary>
	/// Basic lazer use equals basic reactor output (both 1). This is what makes one lazer consume
	/// exactly one reactor's production, as the tutorial text states.
	/// </summary>
	public const int LazerEUsePerXSecs = EnergyBallValue;	//LAZERS
	/// <summary>
	/// The super lazer's use of 3 matches the Mega production tier of 3, but only by value. It is a
	/// literal, so changing EnergyBallValue would break that match.
	/// </summary>
	public const int LazerEUsePerXSecs_Super = 3;


	//LAZERS

	public const int HolesPerGroup = 5;
	/// <summary>
	/// The damage rates double at each step: 1, 2, 4. If they are applied as health lost per
	/// second, a plain wall's 10 HP lasts 10 s under a basic lazer, 5 s under a super one and 2.5 s
	/// under a mega one.
	/// </summary>
	public const float LazerDPS = 1f;
	public const float LazerDPS_Super = 2f;
	public const float LazerDPS_Mega = 4f;
	/// <summary>
	/// Dividing by 2 halves a rate: a basic lazer's 1 becomes 0.5 and a mega's 4 becomes 2. A value
	/// of 1 would make ineffective hits as strong as normal ones, and 0 would be a division by
	/// zero.
	/// </summary>
	public const float DivideByForIneffective = 2f;



	//HP
	public const float HP_Player = 1f;
	/// <summary>
	/// HP_Wall is the base of the health chain. Every block's health except HP_Player is defined
	/// from it, so changing this one value rescales all of them.
	/// </summary>
	public const float HP_Wall = 10f;
	public const float HP_IndieShop = HP_Wall* 2;
	/// <summary>
	/// HP_WeakWall is 20 / 4 = 5 and goes through HP_IndieShop rather than HP_Wall. Raising the
	/// shop's health therefore also raises weak walls.
	/// </summary>
	public const float HP_WeakWall = HP_IndieShop / 4;
	/// <summary>
	/// HP_StrongWall and HP_UltraWall below both equal 10 × 4 = 40. They are currently identical
	/// despite their different names.
	/// </summary>
	public const float HP_StrongWall = HP_Wall * 4;
	public const float HP_UltraWall = HP_Wall * 4;
	public const float HP_BankBlock = HP_Wall*2;
	/// <summary>
	/// 10 × 3.2f gives about 32, the largest health here after the 40-point walls. At a basic
	/// lazer's rate of 1, the base would last about 32 seconds under one beam.
	/// </summary>
	public const float HP_Base = HP_Wall*3.2f;
	/// <summary>
	/// HP_Pgen names HP_Lazer before HP_Lazer is declared. C# resolves constant dependencies
	/// regardless of textual order, and only a cycle would fail to compile. Both come out as 10 / 2
	/// = 5.
	/// </summary>
	public const float HP_Pgen = HP_Lazer;
	public const float HP_Lazer = HP_Wall / 2;
	// AI STUFF
	public const float AIMoveTime = 0.12f; //time it takes bot to move
	/// <summary>
	/// The tutorial bot's time is 0.12 × 2.25 = 0.27. If the values are seconds per move, as the
	/// comment on AIMoveTime says, the tutorial bot moves 2.25 times slower than the regular AI.
	/// </summary>
	public const float TutorialBotSpeed = AIMoveTime * 2.25f; //time it takes bot to move
	/// <summary>
	/// FullBotSpeed is a literal and is not derived from AIMoveTime, so retuning AIMoveTime leaves
	/// it unchanged.
	/// </summary>
	public const float FullBotSpeed = 1.1f;
	public const float AIMaxIdleTimeWhenMoving = 4f;//Max time AI can stan still while holding a left or right action

	public const float TraversalCostEmpty = 1f;
	/// <summary>
	/// Most traversal costs are scaled from TraversalCostEmpty, directly or through
	/// TraversalCostMyBlock and TraversalCostEnemyPlayerMax. Doubling the empty cost doubles all of
	/// them. TraversalCostEnemyPlayerMin and TraversalCostAdditionTurn are literals and do not
	/// scale.
	/// </summary>
	public const float TraversalCostMyBlock = TraversalCostEmpty * 100f;
	/// <summary>
	/// The enemy player cost ranges from 1 to 20, so at its minimum an enemy player costs the same
	/// as an empty cell, and at its maximum as much as twenty.
	/// </summary>
	public const float TraversalCostEnemyPlayerMin = 1f;
	public const float TraversalCostEnemyPlayerMax = TraversalCostEmpty * 20f;
	/// <summary>
	/// If the enemy player cost rises linearly from its minimum to its maximum over this 6-unit
	/// time, it grows by (20 − 1) / 6 ≈ 3.17 per unit.
	/// </summary>
	public const float TraversalCostEnemyPlayerMaxTime = 6f;
	/// <summary>
	/// A turn adds 0.1, a tenth of an empty step, so ten turns cost as much as one empty cell. When
	/// lengths are otherwise equal, a summed path cost would favour the straighter route.
	/// </summary>
	public const float TraversalCostAdditionTurn = 0.1f;
	/// <summary>
	/// An enemy lazer costs 20 and a mega one 20 × 2 = 40. If step costs are summed, a detour of up
	/// to 19 extra empty cells is cheaper than crossing one enemy lazer.
	/// </summary>
	public const float TraversalCostEnemyLazer = TraversalCostEnemyPlayerMax * 1f;
	public const float TraversalCostEnemyMEGALazer = TraversalCostEnemyPlayerMax * 2f;
	/// <summary>
	/// The own-block variants are fractions of 100: lazer 1.5, mega lazer 2, wall 5 and holding 8.
	/// Each is far below the generic own-block cost of 100.
	/// </summary>
	public const float TraversalCostMyLazer = TraversalCostMyBlock * 0.015f;
	/// <summary>
	/// Because these are fractions of TraversalCostMyBlock, raising that base cost raises all four
	/// own-block variants with it.
	/// </summary>
	public const float TraversalCostMyMEGALazer = TraversalCostMyBlock * 0.02f;
	public const float TraversalCostMyWall = TraversalCostMyBlock * 0.05f;
	public const float TraversalCostMyWhileHolding = TraversalCostMyBlock * 0.08f;



	//DISPLAY STUFF
	public const float DefaultCameraSize = 6.133f;
	/// <summary>
	/// ShopSymbolScale is a ratio, so 0.87 shows the symbol at 87% of whatever size it is applied
	/// to.
	/// </summary>
	public const float ShopSymbolScale = 0.87f;
	public const float ShiftPlayerColourBy = 0.06f; // -1 to 1
	/// <summary>
	/// SmallifyRatio is 0.06 × 10.5 = 0.63 and is derived from the colour shift amount. Changing
	/// ShiftPlayerColourBy therefore also changes how much things shrink.
	/// </summary>
	public const float SmallifyRatio = ShiftPlayerColourBy * 10.5f; // amount of time a goes smaller by.
	public const float PlayerDieTweenRingu = 0.2f;
	/// <summary>
	/// The block hurt tween is 0.2 × 8 = 1.6 and the player hurt tween equals the 0.2 death tween.
	/// All three follow PlayerDieTweenRingu.
	/// </summary>
	public const float HurtBlockTweenRingu = PlayerDieTweenRingu * 8f;
	public const float HurtPlayerTweenRingu = PlayerDieTweenRingu;
	/// <summary>
	/// An elevator covering 3 units in 1 time unit moves at 3 units per time unit. Changing either
	/// value changes that speed.
	/// </summary>
	public const float ElevatorMoveTime = 1f;
	public const float ElevatorMoveDist = 3f;
	/// <summary>
	/// PgenMinGlow is a fraction, so 0.33 is about a third of full glow.
	/// </summary>
	public const float PgenMinGlow = 0.33f;
	/// <summary>
	/// IncomeGuageRange is an int, so the gauge range is a whole number.
	/// </summary>
	public const int IncomeGuageRange = 4;
	public const float PinkPulseSpeed = 2.75f; //higher number speeds up the cycle
	/// <summary>
	/// The exclusion visuals use an alpha range of 0.14 to 0.5 over a distance range of 0.5 to 2.5.
	/// If alpha is interpolated linearly across that distance, it changes by (0.5 − 0.14) / 2 =
	/// 0.18 per unit.
	/// </summary>
	public const float ExclusionMinAlpha = 0.14f;
	public const float ExclusionMaxAlpha = 0.5f;
	public const float ExclusionMinDist = 0.5f;
	public const float ExclusionMaxDist = 2.5f;

	// LAZERS
	public const float LazerbeamWidth = 0.4f;
	/// <summary>
	/// Both wider beams scale from LazerbeamWidth: super is 0.4 × 2.5 = 1.0 and mega is 0.4 × 5.375
	/// = 2.15. Changing the base width resizes all three beams.
	/// </summary>
	public const float LazerbeamWidth_Super = LazerbeamWidth * 2.5f;
	public const float LazerbeamWidth_Mega = LazerbeamWidth * 5.375f;

	//DISPLAY STUFF
	//Z POSITIONS
	public const float BehindBlocksZpos = 0.2f;
	/// <summary>
	/// In increasing z order the layer values are TopLayer −1.2, EffectsZpos −1, NormalBlockZpos 0,
	/// ElevatedBlockZpos 0.057, BehindBlocksZpos 0.2, LazerBeamZ 0.25, FuelNodeZPos 1.9 and
	/// FloorZpos 5.5. The elevated value has to stay between the normal-block and behind-block
	/// values to keep its place in that order.
	/// </summary>
	public const float ElevatedBlockZpos = 0.057f; // keep this super small
	public const float FuelNodeZPos = 1.9f;
	public const float EffectsZpos = -1f; // for the explosions
	public const float TopLayer = -1.2f;
	public const float NormalBlockZpos = 0;
	public const float FloorZpos = 5.5f;
	public const float LazerBeamZ = 0.25f;

	//CAMERA WOBLE
	public const float DefaultWobbleSpeed = 15f;
	/// <summary>
	/// The wobble speed of 15 and magnitude of 0.25 are independent. Changing one does not change
	/// the other.
	/// </summary>
	public const float DefaultWobbleMagnitude = 0.25f; // How far in the corners of the free spot on a cell it moves by separate axis
	//CAMERA SHAKE
	public const float BallShakeRadius = 0.01f;
	/// <summary>
	/// BallShakeRadius and ShakeMinRadius are both 0.01, but they are separate constants and can be
	/// tuned apart.
	/// </summary>
	public const float ShakeMinRadius = 0.01f;
	public const float ShakeMaxRadius = 0.05f;
	/// <summary>
	/// If the base multiplier of 2.5 is applied to ShakeMaxRadius, it gives 0.05 × 2.5 = 0.125,
	/// still below CamShakeMaxRadius of 0.15.
	/// </summary>
	public const float BaseShakeMultiplier = 2.5f;
	public const float TimeLeftMaxShakeRadius = 0.5f;
	public const float TimeLeftMinShakeRadius = 3f;
	public const float TrembleTime = 1f;
	/// <summary>
	/// CamShakeMaxRadius, at 0.15, is three times ShakeMaxRadius.
	/// </summary>
	public const float CamShakeMaxRadius = 0.15f;
	/// <summary>
	/// At a 0.3-second interval, a repeating yelp sounds at most about 3.3 times a second.
	/// </summary>
	public const float HurtingYelpInterval = 0.3f;
	//DIRECTIONS
	public const char Up = 'U';
	/// <summary>
	/// The four directions are single distinct chars, 'U', 'D', 'L' and 'R'. Code comparing or
	/// storing them works with one char each, and any new direction needs a char not already used.
	/// </summary>
	public const char Down = 'D';
	public const char Left = 'L';
	public const char Right = 'R';

	//ENERGY BALL STUFF
	public const float EnergyBallPathCostInPipe = EnergyBallMaxSpeed / EnergyBallPipeSpeed;
	/// <summary>
	/// EnergyBallPathCostInPipe, just above, is 16 / 30 ≈ 0.53. It names constants declared below
	/// it, which is allowed for consts. The ratio stays under 1 only while EnergyBallPipeSpeed
	/// exceeds EnergyBallMaxSpeed, so a pipe step stays cheaper than an open one.
	/// </summary>
	public const float SlowMoTimeScale = 0.3f;
	public const float AfterDeathDuration = 3f;
	/// <summary>
	/// If a ball speeds up linearly from its start speed of 3 to its maximum of 16 over 0.7
	/// seconds, it gains (16 − 3) / 0.7 ≈ 18.6 speed units per second.
	/// </summary>
	public const float EnergyBallStartSpeed = 3f;
	public const float EnergyBallMaxSpeed = 16f;
	public const float EnergyBallPipeSpeed = 30f;
	public const float EnergyBallAccelerationTime = 0.7f;
	public const float EBallBankPipeTravelTime = 0.3f; // period of time an eball must wait for a send to the bank to be permitted 
	/// <summary>
	/// If balls leave the shop at this spacing, sending five of them takes 5 × 0.035 = 0.175
	/// seconds.
	/// </summary>
	public const float ShopEballInterval = 0.035f;
	public const float BallHoleFadeTime = 0.4f; // time taken for the ball to shrink to pot and grow back
	/// <summary>
	/// If bank cells light one after another at this interval, a full 35-cell bank takes 35 × 0.03
	/// = 1.05 seconds.
	/// </summary>
	public const float BankLightUpInterval = 0.03f;
	public const float ShopSendBallsTween = 0.06f; // time between non-simultaneous ball sends
	public const float EballMoveinBankTime = 0.15f; //seconds before an eball enters the bank after arriving
	public const float EballSplodeSpeed = 22f; // speed at whichi exploding blocks throw their eballs

	//BUTTON STUFF
	public const float NotEnoughMoneyFadeTime = 0.4f;

	/// <summary>
	/// MyUILayer is an int index. If it is used as a layer index, the matching single-bit mask is 1
	/// &lt;&lt; 9 = 512.
	/// </summary>
	public const int MyUILayer = 9;
	//PLAYER STUFF
	public const int MaxNameLength = 20;


	//LOBBY STUFF
	public const float SearchingTxtFadeTime = 3f; // seconds per cycle of searcggf for match text
	/// <summary>
	/// The match-found screen and one cycle of the searching text each last 3 seconds.
	/// </summary>
	public const float MatchFoundScreenTime = 3f;
	/// <summary>
	/// VolumeIncrements is an int, so volume settings move in whole steps, six of them.
	/// </summary>
	public const int VolumeIncrements = 6;

	//UI ANIM STUFF
	public const float DisplayMessageFor = 1.5f;
	/// <summary>
	/// Popup messages stay 1 second longer than ordinary ones: 2.5 against 1.5.
	/// </summary>
	public const float DisplayPopupMessageFor = 2.5f;
	//FADINMENU
	public const float ExtraColorTimeRatio = 1;
	/// <summary>
	/// The f suffixes make this float division, giving −0.1. Written as −1 / 10 with integers, it
	/// would truncate to 0.
	/// </summary>
	public const float ExtraColorCycleOffset = -1f / 10f;
	public const float SpectatorBoxHeight = 1.3542f;
	public const float ExpandMenuWaitTime = 2f;
	/// <summary>
	/// WinLoseMenuScale is a ratio, so 1.17 makes the menu 17% larger than the size it is applied
	/// to.
	/// </summary>
	public const float WinLoseMenuTimeToAppear = 1f;
	public const float WinLoseMenuScale = 1.17f;

	//SOUND STUFF
	// PANNING
	private const float PanAmount = 0.75f;
	/// <summary>
	/// LeftPan and RightPan are both derived from the single private PanAmount, so they always
	/// mirror each other around zero. Raising PanAmount to 1 would make them −1 and 1.
	/// </summary>
	public const float LeftPan = -PanAmount;
	public const float RightPan = PanAmount;
	// Sound Volumes
	public const float SmallLazerVolume = 0.12f;
	public const float MegaLazerVolume = 0.3f;
	/// <summary>
	/// If a shake-style magnitude is multiplied by this ratio, a magnitude of 0.05 gives a volume
	/// of 0.05 × 4 = 0.2.
	/// </summary>
	public const float MagToVolumeRatio = 4f;
	public const float BaseDamageLouderBy = 3.2f; // base damage sounds a lot louder
	/// <summary>
	/// MinDamageVolume sets a 0.1 floor for damage sound volume, and BaseDamageLouderBy multiplies
	/// base damage sounds by 3.2.
	/// </summary>
	public const float MinDamageVolume = 0.1f;
	//IN GAME DISPLAY MESSAGES//
	//TRASH TALK
	public const float minTxtDisplayTime = 1f;// seconds per character - minimum of 1 sec
	public const float sayWaitTime = 3f;// seconds per character - minimum of 1 sec
	/// <summary>
	/// With a 5-second interval and a 3-second say time, a message shown for 3 seconds would leave
	/// 2 seconds before the next one.
	/// </summary>
	public const float TrashTalkInterval = 5f;
	public const float TweenMessageTime = 0.2f;// seconds per character - minimum of 1 sec
	/// <summary>
	/// MsgTween, at 0.4, is twice TweenMessageTime, but it is a literal. Changing the 0.2 does not
	/// change it.
	/// </summary>
	public const float MsgTween = 0.4f;
	//STATE & GAMESPARKS
	public const string GamesparksInit = "GameSparks Initialising";
	/// <summary>
	/// These status strings are plain English constants, not MultiLangMessage entries, so the
	/// language setting does not translate them. The translated "Searching for Match" lives
	/// separately under RandomStrings.SearchingForMatch.
	/// </summary>
	public const string GamesparksLoggingOn = "Logging into GameSparks";
	public const string GamesparksLoggedOn = "Logged in";
	public const string SearchingForMatch = "Searching For Match";
	public const string MatchFound = "Match Found";
	public const string MatchNotFound = "Match not Found";
	public const string MatchError = "MatchError";
	/// <summary>
	/// PelraZo, Extra, Version, SubVersion and VisDebug are consts, so their values are copied into
	/// the code that uses them at compile time. Changing one requires rebuilding that code.
	/// </summary>
	public const bool PelraZo = false;
	public const bool Extra = true;
	/// <summary>
	/// Version and SubVersion are separate ints, 25 and 2. Code comparing versions has to compare
	/// both.
	/// </summary>
	public const int Version = 25;
	public const int SubVersion = 2;
	public const bool VisDebug = false;
	/// <summary>
	/// DemoBuild and NewDemoBuild are static fields, not consts, so running code can switch them.
	/// They start false on every run.
	/// </summary>
	public static bool DemoBuild = false;
    public static bool NewDemoBuild = false;

    //GamePad STUFF
    public const float CheckGamePadsInterval = 4f; //time in seconds between checking gamepads for disconnection
	/// <summary>
	/// GamePadUser is a mutable process-wide flag that starts false. CheckGamePadsInterval is a
	/// const period of 4 seconds.
	/// </summary>
	public static bool GamePadUser = false;
	public const int RightStickOffest = 2;
	/// <summary>
	/// At 60 frames per second a frame lasts about 0.0167 seconds, so a 0.03-second tap window is
	/// roughly two frames.
	/// </summary>
	public const float KeyTapMaxTime = 0.03f;
	/// <summary>
	/// A repeat delay of 0.18 seconds allows about 5.5 menu steps per second while a direction is
	/// held.
	/// </summary>
	public const float MenuMoveAgainTime = 0.18f;

	/////////////CONTROLS AND SETTINGS //////
	//CONTROL Data TYPES/////
	static Dictionary<ControlPrefs, ControlPrefsType> ControlPrefToDataType = new Dictionary<ControlPrefs, ControlPrefsType>(){
		{ControlPrefs.UseGamePads, ControlPrefsType.CPbool },
		{ControlPrefs.DontTurnOnMove, ControlPrefsType.CPbool },
		{ControlPrefs.InvertHold, ControlPrefsType.CPbool },
		{ControlPrefs.QuickRotate, ControlPrefsType.CPbool },
		{ControlPrefs.StopOnReverse, ControlPrefsType.CPbool },
		{ControlPrefs.InvisibleStickOrtho, ControlPrefsType.CPbool },
		{ControlPrefs.MoveTime, ControlPrefsType.CPfloat },
		{ControlPrefs.TurnTime, ControlPrefsType.CPfloat },
		{ControlPrefs.GamePadMoveThreshold, ControlPrefsType.CPfloat },
		{ControlPrefs.GamePadTurnThreshold, ControlPrefsType.CPfloat },
		{ControlPrefs.GamePadTriggerThreshold, ControlPrefsType.CPfloat },
		{ControlPrefs.TouchTurnThreshold, ControlPrefsType.CPfloat },
		{ControlPrefs.TouchMoveThreshold, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeTurnThreshGamepad, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeMinMoveGamePad, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeMaxMoveGamePad, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeTurnThreshTouch, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeMinMoveTouch, ControlPrefsType.CPfloat },
		{ControlPrefs.FreeMaxMoveTouch, ControlPrefsType.CPfloat },
		{ControlPrefs.InvisibleOriginDragSpeed, ControlPrefsType.CPfloat },
		{ControlPrefs.FreemoveCardinality, ControlPrefsType.CPint },
		{ControlPrefs.ScreenShake, ControlPrefsType.CPbool }
	};
	/// <summary>
	/// Looks up the data type of a setting in the table above. That table has 22 entries: seven
	/// bools, fourteen floats, and FreemoveCardinality as the only int. A ControlPrefs value
	/// missing from the table makes the dictionary indexer throw KeyNotFoundException instead of
	/// returning a default.
	/// </summary>
	public static ControlPrefsType GetControlPrefType(ControlPrefs pref)
	{
		return ControlPrefToDataType[pref];
	}

	//CONTROL BOOLS/////
	public static Dictionary<ControlPrefs, CurrentDefaultBool> ControlBoolsPrefs = new Dictionary<ControlPrefs, CurrentDefaultBool>(){
		{ControlPrefs.UseGamePads, new CurrentDefaultBool(true, true) },
		{ControlPrefs.DontTurnOnMove, new CurrentDefaultBool(false, false) },
		{ControlPrefs.InvertHold, new CurrentDefaultBool(false, false) },
		{ControlPrefs.QuickRotate, new CurrentDefaultBool(true, true) },
		{ControlPrefs.StopOnReverse, new CurrentDefaultBool(false, false) },
		{ControlPrefs.InvisibleStickOrtho, new CurrentDefaultBool(true, true) },
		{ControlPrefs.ScreenShake, new CurrentDefaultBool(true, true) }
	};
	/// <summary>
	/// Reads the live value from ControlBoolsPrefs. That table holds exactly the seven prefs typed
	/// as bool, each created with both constructor values equal. A key that is not in the table
	/// throws. For example, GetControlBool(ControlPrefs.MoveTime) throws because MoveTime exists
	/// only in the float table.
	/// </summary>
	public static bool GetControlBool(ControlPrefs pref)
	{
		return ControlBoolsPrefs[pref].Current;
	}
	/// <summary>
	/// Changes the stored entry in place instead of replacing it. This compiles only because
	/// CurrentDefaultBool is a reference type; setting a member through a dictionary indexer is
	/// rejected for structs. An unknown key throws rather than adding a new entry, and nothing here
	/// saves the change.
	/// </summary>
	public static void SetControlBool(ControlPrefs pref, bool current)
	{
		ControlBoolsPrefs[pref].Current = current;
	}

	/// <summary>
	/// Returns the live dictionary itself, not a copy. A caller that changes an entry changes what
	/// GetControlBool later returns for everyone.
	/// </summary>
	public static Dictionary<ControlPrefs, CurrentDefaultBool> GetAllControlBools(){
		return ControlBoolsPrefs;
	}


	//CONTROL OPTIONS/////
	public static Dictionary<ControlPrefs, IntOptions> ControlPrefsIntOptions = new Dictionary<ControlPrefs, IntOptions>(){
		{
			ControlPrefs.FreemoveCardinality, new IntOptions(new int[]{
				0,
				4,
				8//maximum size
			})
		}
	};





	//CONTROL FLOATS/////
	public static Dictionary<ControlPrefs, MinMaxCurrentDefault> ControlPrefFloats = new Dictionary<ControlPrefs, MinMaxCurrentDefault>(){
		{ControlPrefs.MoveTime, new MinMaxCurrentDefault(0.15f, 0.3f, 0.15f, 0.15f)},
		{ControlPrefs.TurnTime, new MinMaxCurrentDefault(0.01f, 0.3f, 0.12f, 0.12f)},
		{ControlPrefs.GamePadMoveThreshold, new MinMaxCurrentDefault(0.05f, 0.9999f, 0.45f, 0.45f)},
		{ControlPrefs.GamePadTurnThreshold, new MinMaxCurrentDefault(0.01f, 0.95f, 0.01f, 0.01f)},
		{ControlPrefs.GamePadTriggerThreshold, new MinMaxCurrentDefault(0.01f, 0.95f, 0.5f, 0.5f)},
		{ControlPrefs.TouchTurnThreshold, new MinMaxCurrentDefault(0.01f, 1f, 0.09f, 0.09f)},
		{ControlPrefs.TouchMoveThreshold, new MinMaxCurrentDefault(0.01f, 3f, 0.7f, 0.7f)},
		{ControlPrefs.FreeTurnThreshGamepad, new MinMaxCurrentDefault(0.01f, 0.95f, 0.05f, 0.05f)},
		{ControlPrefs.FreeMinMoveGamePad, new MinMaxCurrentDefault(0.01f, 0.95f, 0.2f, 0.2f)},
		{ControlPrefs.FreeMaxMoveGamePad, new MinMaxCurrentDefault(0.01f, 0.95f, 0.95f, 0.95f)},
		{ControlPrefs.FreeTurnThreshTouch, new MinMaxCurrentDefault(0.001f, 0.95f, 0.01f, 0.01f)},
		{ControlPrefs.FreeMinMoveTouch, new MinMaxCurrentDefault(0.01f, 3f, 0.19f, 0.19f)},
		{ControlPrefs.FreeMaxMoveTouch, new MinMaxCurrentDefault(0.2f, 5f, 0.895f, 0.895f)},
		{ControlPrefs.InvisibleOriginDragSpeed, new MinMaxCurrentDefault(0.0f, 10f, 10f, 10f)},
		{ControlPrefs.FreemoveCardinality, new MinMaxCurrentDefault(0f, 8f, 4f, 4f)},
	};
	/// <summary>
	/// Reads the live float for a setting. The table holds the fourteen float-typed prefs plus
	/// FreemoveCardinality. That int-typed pref keeps its value here as 4f within 0 to 8, while
	/// ControlPrefsIntOptions lists 0, 4 and 8 for it, so integer readers have to cast. In every
	/// entry the first argument is below the second, the third lies between them, and the third
	/// equals the fourth.
	/// </summary>
	public static float GetControlFloat(ControlPrefs whicvalue)
	{
		return ControlPrefFloats[whicvalue].Current;
	}
	/// <summary>
	/// Stores the given value as it is, without checking it against the entry's bounds. For
	/// example, 0.5 for MoveTime is kept even though its range ends at 0.3. Callers that need the
	/// range must clamp first, and an unknown key throws.
	/// </summary>
	public static void SetControlFloat(ControlPrefs whicvalue, float newCurrentValue)
	{
		ControlPrefFloats[whicvalue].Current = newCurrentValue;
	}
	/// <summary>
	/// Returns the same dictionary instance the getters read, so changes made through it are live
	/// immediately.
	/// </summary>
	public static Dictionary<ControlPrefs, MinMaxCurrentDefault> GetAllControlFloats(){
		return ControlPrefFloats;
	}

	/// <summary>
	/// In-game opcodes occupy 1 to 14, with 12 the only gap, and lobby opcodes occupy 100 to 107.
	/// All values are distinct, so code that branches on an opcode can tell every message apart. A
	/// new opcode needs a number not already used in either block.
	/// </summary>
	public const int Opcode_Move = 1;
	public const int Opcode_Rotate = 13;
	public const int Opcode_Buy = 2;
	public const int Opcode_Place = 3;
	public const int Opcode_Pickup = 4;
	public const int Opcode_BlockSplode = 5;
	public const int Opcode_GrrlSplode = 6;
	public const int Opcode_Sell = 7;
	public const int Opcode_LazerOn = 8;
	public const int Opcode_LazerOff = 9;
	public const int Opcode_StackSplode = 14;
	public const int Opcode_AnotherRound = 10;
	public const int Opcode_Appearance = 11;

	/// <summary>
	/// The lobby and chat block starts at 100, well clear of the in-game numbers. Either block can
	/// grow without the two colliding.
	/// </summary>
	public const int Opcode_Typing = 100;
	public const int Opcode_Chat = 101;
	public const int Opcode_PlayerArrived = 102;
	public const int Opcode_SendingMatchData = 103;
	public const int Opcode_ImReady = 104;
	public const int Opcode_LaunchMatch = 105;
	public const int Opcode_Kick = 106;
	public const int Opcode_IGotMatchData = 107;


	// GAMESPARK API SCRIPT EVENTS
	public const string Event_SetPlayerAppearance = "SetPlayerAppearance";
	/// <summary>
	/// Event names and attribute names are compared as exact, case-sensitive text. The mixed casing
	/// here, such as "SetPlayerAppearance" against "readpendingmatchinfo", is part of each name and
	/// must be kept as written.
	/// </summary>
	public const string Event_ReadPendingMatchInfo = "readpendingmatchinfo";
	public const string Event_WritePendingMatchInfo = "writependingmatchinfo";
	public const string Event_getmyprivatedata = "getmyprivatedata";
	public const string Event_setmyprivatedata = "setmyprivatedata";

	// GAMESPARK API SCRIPT EVENTS - ATTRIBUTES
	public const string EventAttribute_controls = "controls";
	/// <summary>
	/// JSONName_Appearance sits among the event attributes but names a JSON field. Like the
	/// attribute names, it has to match its counterpart's text exactly, including case.
	/// </summary>
	public const string JSONName_Appearance = "appearance";
	public const string EventAttribute_MainColour = "MainColour";
	public const string EventAttribute_BodyType = "BodyType";
	public const string EventAttribute_VisorType = "VisorType";
	public const string EventAttribute_Skill = "Skill";
	public const string EventAttribute_ControlScheme = "ControlScheme";
	/// <summary>
	/// The host, match and map-type attribute names are all lowercase, unlike MainColour and the
	/// others above. Each must keep its exact spelling to be found.
	/// </summary>
	public const string EventAttribute_HostID = "hostid";
	public const string EventAttribute_matchid = "matchid";
	public const string EventAttribute_defaultmaptype = "defaultmaptype";
	public const string Event_postNewLobbyData = "postNewLobbyData";
	public const string Event_getNewLobbyData = "getNewLobbyData";
	public const string EventAttribute_lobbydata = "lobbydata";
	public const string EventAttribute_lobbyid = "lobbyid";


	//GAMESPARKS LITERALS
	//MATCH TYPES
	public const string GSMatchShortCode_Automatch1v1 = "autoMatch1v1";
	/// <summary>
	/// Match short codes are distinct strings, compared by exact text. The trailing digits on some
	/// of them are part of the code and cannot be dropped.
	/// </summary>
	public const string GSMatchShortCode_onevoneonline = "onevoneonline22";
	public const string GSMatchShortCode_customonevone = "customonevone24";
	public const string GSMatchShortCode_externalonevone = "externalonevone21";
	public const string GSMatchShortCode_externalmulticustommatch = "externalmulticustommatch";
	public const string GSMatchShortCode_multicustommatch = "multicustommatch24";
	//CLOUD STORAGE
	public const string GSPropertyShortCode_currentgameversion = "currentgameversion";
	/// <summary>
	/// Cloud property short codes form their own set of exact names, separate from the match short
	/// codes above.
	/// </summary>
	public const string GSPropertyShortCode_MinMoveTime = "minmovetime";
	public const string GSPropertyShortCode_NewsFeed = "newsfeed";
	public const string GSPropertyShortCode_FeatureList = "featurelist";
	//MATCH ATTRIBUTES
	public const string GSCancelAction = "cancel";
	/// <summary>
	/// These match attribute keys are fifteen distinct strings. Two keys sharing one text would
	/// read and write the same attribute, so a new key must not reuse an existing spelling.
	/// </summary>
	public const string GSHostKey = "host";
	public const string GSSpectatorKey = "spectator";
	public const string GSNameKey = "name";
	public const string GSPaletteKey = "paletteindex";
	public const string GSCharacterKey = "bodyindex";
	public const string GSPelrazoPlayerID = "gjplayerid";
	public const string GSVersionKey = "version";
	public const string GSMapDataKey = "mapdatakey";
	public const string GSExtraKey = "lazergrrlextra";
	public const string GSExternalMatchID = "externalmatchid";
	public const string GSRandomKey = "randommaps";
	public const string GSPendingMatchIDKey = "pendingmatchid";
	public const string GSGameInProgressKey = "gameinprogress";
	public const string GSDefaultMapNumKey = "defaultmapnum";

	//TUTE STUFFS/////
	public static Dictionary<ConTuteMsgs, MultiLangMessage> ConTuteMessages = new Dictionary<ConTuteMsgs, MultiLangMessage>(){
		{ConTuteMsgs.RUReady,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Ready to learn how to play?"),
			new Msg(Languages.French, "Prêt à apprendre à jouer ?"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "¿Listo para aprender a jugar?"),
			new Msg(Languages.Portuguese, "Pronto para encarar essa aventura?")})
		},
		{ConTuteMsgs.ThisEbank,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This is your energy bank"),
			new Msg(Languages.French, "Ceci est votre stock d'énergie"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Este es tu banco de energia"),
			new Msg(Languages.Portuguese, "Estes são seus depósitos de energia")})
		},
		{ConTuteMsgs.StoreEhere,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You store energy here"),
			new Msg(Languages.French, "Vous stockez de l'énergie ici"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Aqui guardas energia"),
			new Msg(Languages.Portuguese, "onde você a armazena")})
		},
		{ConTuteMsgs.ThisShop,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This is your shop"),
			new Msg(Languages.French, "Ceci est votre magasin"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Esta es tu tienda"),
			new Msg(Languages.Portuguese, "Esta é a loja")})
		},
		{ConTuteMsgs.BuyBlocksHere,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You buy blocks here"),
			new Msg(Languages.French, "Vous y achetez des blocs"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Aqui compras bloques"),
			new Msg(Languages.Portuguese, "aqui você compra os blocos")})
		},
		{ConTuteMsgs.BlocksCostE,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Blocks cost energy"),
			new Msg(Languages.French, "Les blocs coûtent de l'énergie"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Los bloques cuestan energia"),
			new Msg(Languages.Portuguese, "Use a energia gerada para compra-los")})
		},
		{ConTuteMsgs.ThesePrices,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "These are the prices"),
			new Msg(Languages.French, "Voici les prix"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Estos son los precios"),
			new Msg(Languages.Portuguese, "Estes são os preços")})
		},
		{ConTuteMsgs.MoveControls,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Move with WASD or Cursor Keys"),
			new Msg(Languages.French, "Bougez avec WAS ou les Touches Fléchées"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Muevete con WASD o las flechas"),
			new Msg(Languages.Portuguese, "Mova com W,A,S,D e setas.")})
		},
		{ConTuteMsgs.ActionControls,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You buy, sell, place and pickup blocks with Space or Enter"),
			new Msg(Languages.French, "Vous achetez, vendez, placez et prenez les blocs avec Espace ou Entrée"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Compras, vendes, pones y levantas bloques con Espacio o Enter"),
			new Msg(Languages.Portuguese, "Use 'Enter e Espaço' para comprar, vender e mover os blocos")})
		},
		{ConTuteMsgs.MoveControlsGamePad,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Move with Left-Stick.\nTurn with Right-Stick"),
			new Msg(Languages.French, "Bougez avec le stick gauche ou le D-Pad"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Muevete con left-stick o d-pad"),
			new Msg(Languages.Portuguese, "Mova com left-stick e d-pad")})
		},
		{ConTuteMsgs.ActionControlsGamePad,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You buy, sell, place and pickup blocks with Right-Trigger"),
			new Msg(Languages.French, "Vous achetez, vendez, placez et prenez les blocs avec le bouton A"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Compras, vendes, pones y levantas bloques con Espacio o A button"),
			new Msg(Languages.Portuguese, "Use 'A button' para comprar, vender e mover os blocos")})
		},
		{ConTuteMsgs.BuyReactor,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Now, buy a reactor block"),
			new Msg(Languages.French, "Maintenant, achetez un block de réacteur"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ahora, compra un reactor"),
			new Msg(Languages.Portuguese, "Agora, compre um reator de energia")})
		},
		{ConTuteMsgs.PlaceReactor,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Place it on this green thing"),
			new Msg(Languages.French, "Placez sur le cette zone verte"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ponlo en la fuente de poder"),
			new Msg(Languages.Portuguese, "Coloque-o na fonte de energia")})
		},
		{ConTuteMsgs.ReactorOnFuelMakesE,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "A reactor on a green thing will make energy"),
			new Msg(Languages.French, "Un réacteur sur une zone verte produira de l'energie"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "El reactor sobre la fuente de poder genera energia"),
			new Msg(Languages.Portuguese, "Esta ação fará com que agora você crie energia")})
		},
		{ConTuteMsgs.YourReactorMakingE,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Your reactor is now making energy..."),
			new Msg(Languages.French, "Votre réacteur produit maintenant de l'énergie..."),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Tu reactor esta generando energia..."),
			new Msg(Languages.Portuguese, "O reator está gerando energia")})
		},
		{ConTuteMsgs.ReactorNotConnected,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "But the reactor is not connected to anything yet"),
			new Msg(Languages.French, "Mais le réacteur n'est encore connecté à rien"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Pero el reactor no esta conectado a nada aun"),
			new Msg(Languages.Portuguese, "Mas não está conectado a nada ainda")})
		},
		{ConTuteMsgs.BuyWall,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Now buy a wall"),
			new Msg(Languages.French, "Maintenant achetez un mur"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Compra un muro"),
			new Msg(Languages.Portuguese, "Compre um dos muros")})
		},
		{ConTuteMsgs.PlaceWall,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Place it here"),
			new Msg(Languages.French, "Placez-le ici"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ponlo aquí"),
			new Msg(Languages.Portuguese, "Coloque-o aqui")})
		},
		{ConTuteMsgs.ReactorNowConnected,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Now the reactor is connected to your bank"),
			new Msg(Languages.French, "Maintenant votre réacteur est connecté à votre stock"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ahora el reactor esta conectado a tu banco"),
			new Msg(Languages.Portuguese, "Agora o reator está conectado ao seu depósito")})
		},
		{ConTuteMsgs.UAreEarning,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You are now earning energy"),
			new Msg(Languages.French, "Vous gagnez de l'énergie"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Estas ganado poder!"),
			new Msg(Languages.Portuguese, "E você está ganhando energia")})
		},
		{ConTuteMsgs.BuildAnotherReactor,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Build and connect another reactor here"),
			new Msg(Languages.French, "Construisez et connectez un autre réacteur, ici"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Construye otro reactor aquí"),
			new Msg(Languages.Portuguese, "Construa e conecte outro reator aqui")})
		},
		{ConTuteMsgs.GoalIsDestroy,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Your goal is to destroy your opponent, or their base, with Lazers"),
			new Msg(Languages.French, "Votre but est de détruire l'adversaire, ou ça base, avec des Lasers"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Tu meta es destruir a tu oponente o a su base con LAZERS!"),
			new Msg(Languages.Portuguese, "Sua meta é destruir seu inimigo ou a base dele com lasers")})
		},
		{ConTuteMsgs.LazersConsume,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Lazers consume energy to work"),
			new Msg(Languages.French, "Les lasers consomment de l'énergie pour fonctionner"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Los Lazers consumen energia para funcionar"),
			new Msg(Languages.Portuguese, "Lasers consomem energia")})
		},
		{ConTuteMsgs.OneLazerUsesAllE,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "One lazer will use all the energy from one reactor"),
			new Msg(Languages.French, "Un laser utilisera toute l'énergie d'un réacteur"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Un Lazer usa toda la energia de un reactor"),
			new Msg(Languages.Portuguese, "Um laser usará toda a energia de um reator")})
		},
		{ConTuteMsgs.HaveMoreReactorsThanLazers,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "So you need more reactors than lazers to be earning energy"),
			new Msg(Languages.French, "Vous devez donc posséder plus de réacteur que de lasers pour obtenir de l'énergie"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Así que necesitas mas reactores que lazers para ganar energia"),
			new Msg(Languages.Portuguese, "Por isso, você precisa de mais reatores que lasers para gerar energia")})
		},
		{ConTuteMsgs.BuyLazer,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Now, buy a Lazer"),
			new Msg(Languages.French, "Maintenant, achetez un Laser"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ahora compra un Lazer"),
			new Msg(Languages.Portuguese, "Compre um laser")})
		},
		{ConTuteMsgs.PlaceLazer,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Place it here"),
			new Msg(Languages.French, "Placez-le ici"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ponlo aqui"),
			new Msg(Languages.Portuguese, "Coloque-o aqui")})
		},
		{ConTuteMsgs.LazersBlock,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You will notice your Lazer beams block each other"),
			new Msg(Languages.French, "Vous remarquerez que les faisceaux des Lasers se bloquent entre eux"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Los rayos lazer se bloquean entre si"),
			new Msg(Languages.Portuguese, "Note que seus blocos podem bloquear seus lasers")})
		},
		{ConTuteMsgs.PlayOn,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Ok, you know the basics.\nPlay on!"),
			new Msg(Languages.French, "Ok, maintenant vous avez les bases.\nJouez !"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Ok, ahora ya sabes lo basico. \nA jugar!"),
			new Msg(Languages.Portuguese, "Ok, agora você sabe o básico\nVamos jogar!")})
		},
		{ConTuteMsgs.ThisIsYourIncomeGauge,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This gauge shows your energy income"),
			new Msg(Languages.French, "Cette jauge indique votre gain énergétique"),
			new Msg(Languages.German, "This gauge shows your energy income"),
			new Msg(Languages.Spanish, "This gauge shows your energy income"),
			new Msg(Languages.Portuguese, "Este medidor mostra a sua media de energia recebida")})
		},
		{ConTuteMsgs.GaugeShowsZeroIncome,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You have no income right now"),
			new Msg(Languages.French, "Vous n'avez aucun gain en ce moment"),
			new Msg(Languages.German, "You have no income right now"),
			new Msg(Languages.Spanish, "You have no income right now"),
			new Msg(Languages.Portuguese, "You have no income right now")})
		},
		{ConTuteMsgs.GaugeShowsTwoIncome,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You have 2 income now"),
			new Msg(Languages.French, "Vous avez 2 gains maintenant"),
			new Msg(Languages.German, "You have 2 income now"),
			new Msg(Languages.Spanish, "You have 2 income now"),
			new Msg(Languages.Portuguese, "Agora você está recebendo de duas fontes")})
		},
		{ConTuteMsgs.GaugeShowsOneIncomeNow,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Your lazer is using the energy from one reactor. So your income is now 1"),
			new Msg(Languages.French, "Le laser utilise l'énergie d'un réacteur. Votre gain est donc maintenant de 1"),
			new Msg(Languages.German, "The lazer is using the energy from one reactor. So your income is now 1"),
			new Msg(Languages.Spanish, "The lazer is using the energy from one reactor. So your income is now 1"),
			new Msg(Languages.Portuguese, "O laser está usando a energia de um dos reatores. Agora você está recebendo de um reator apenas")})
		},
		{ConTuteMsgs.IfGuageIsPink,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "If you have 0 or less income, this will turn pink"),
			new Msg(Languages.French, "Si vous avez 0 ou moins de gain, cela deviendra rose."),
			new Msg(Languages.German, "If you have 0 or less income, this will go pink"),
			new Msg(Languages.Spanish, "If you have 0 or less income, this will go pink"),
			new Msg(Languages.Portuguese, "Se você tiver 0 ou menos reatores alimentando sua base, a cor muda para rosa.")})
		},
		{ConTuteMsgs.SellLazers,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "If so, you have too many lazers. Sell some by returning them to the shop"),
			new Msg(Languages.French, "Si c'est le cas, vous avez trop de lasers. Vendez-les à la boutique"),
			new Msg(Languages.German, "If so, you have too many lazers. Sell some by returning them to the shop"),
			new Msg(Languages.Spanish, "If so, you have too many lazers. Sell some by returning them to the shop"),
			new Msg(Languages.Portuguese, "Se sim, você tem muitos lasers, venda alguns retornando-os para a loja.")})
		}
	};

	//INTRO STUFF
	public static Dictionary<RandomStrings, MultiLangMessage> RandomMessages = new Dictionary<RandomStrings, MultiLangMessage>(){
		{
			RandomStrings.DemoMode,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Demo Mode"),
				new Msg(Languages.French, "Version de Démo"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Modo DEMO"),
				new Msg(Languages.Portuguese, "Modo DEMO")})
		},
		{
			RandomStrings.PressAnyKeytoplay, new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Press 'A' to play!"),
				new Msg(Languages.French, "Pressez 'A' pour jouer !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Presiona cualquier tecla"),
				new Msg(Languages.Portuguese, "Pressione uma tecla para começar")})


		},
		{
			RandomStrings.PressStartToSkip,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Press 'Start' to skip tutorial"),
				new Msg(Languages.French, "Pressez 'Start' pour passer le tutorial"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Presiona 'Start' para saltar el tutorial"),
				new Msg(Languages.Portuguese, "Pressione 'Start' para pular o tutorial")})
		},
		{
			RandomStrings.PressSpace,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Space"),
				new Msg(Languages.French, "Espace"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Espacio"),
				new Msg(Languages.Portuguese, "espaço")})
		},
		{
			RandomStrings.PressEnter,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Press Enter"),
				new Msg(Languages.French, "Pressez Entrée"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Presiona Enter"),
				new Msg(Languages.Portuguese, "Aperte Enter")})
		},
		{
			RandomStrings.Done,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Done"),
				new Msg(Languages.French, "Terminé"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Listo"),
				new Msg(Languages.Portuguese, "Feito!")})
		},
		{
			RandomStrings.SearchingForMatch,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Searching for Match"),
				new Msg(Languages.French, "Recherche d'une Partie"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Buscando juego"),
				new Msg(Languages.Portuguese, "Procurando partida")})
		},
		{
			RandomStrings.PracticeWhileWait,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Practice while you wait!"),
				new Msg(Languages.French, "Entraînez-vous en attendant !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Practica mientras esperas"),
				new Msg(Languages.Portuguese, "Pratique enquanto espera!")})
		},
		{
			RandomStrings.BlocksDestroyedPerMinute,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Blocks destroyed per minute:"),
				new Msg(Languages.French, "Blocs détruits par minute : "),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Bloques destruidos por minuto"),
				new Msg(Languages.Portuguese, "Blocos destruídos por minuto:")})
		},
		{
			RandomStrings.OtherPlayerDiscon,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Other player disconnected"),
				new Msg(Languages.French, "Autre joueur déconnecté"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Contrincante desconectado"),
				new Msg(Languages.Portuguese, "O outro jogador desconectou")})
		},
		{
			RandomStrings.UWinByDefault,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "You win by default!"),
				new Msg(Languages.French, "Vous gagnez par forfait !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Ganaste por walkover!"),
				new Msg(Languages.Portuguese, "Você ganhou por default!")})
		},
		{
			RandomStrings.Esctogoback,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Press Esc to go back"),
				new Msg(Languages.French, "Pressez Echap pour revenir"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Presiona Esc para ir atras"),
				new Msg(Languages.Portuguese, "Pressione Esc para voltar")})
		},
		{
			RandomStrings.Start,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Start"),
				new Msg(Languages.French, "ouvrir"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Iniciar"),
				new Msg(Languages.Portuguese, "Start")})
		},
		{
			RandomStrings.Play,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Play"),
				new Msg(Languages.French, "Jouer"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Jugar"),
				new Msg(Languages.Portuguese, "Jogar")})
		},
		{
			RandomStrings.Tutorial,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Tutorial"),
				new Msg(Languages.French, "Tutorial"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Tutorial"),
				new Msg(Languages.Portuguese, "Tutorial")})
		},
		{
			RandomStrings.Options,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Options"),
				new Msg(Languages.French, "Options"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Opciones"),
				new Msg(Languages.Portuguese, "Opções")})
		},
		{
			RandomStrings.Back,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Back"),
				new Msg(Languages.French, "Retour"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Atras"),
				new Msg(Languages.Portuguese, "Voltar")})
		},
		{
			RandomStrings.Local,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Local"),
				new Msg(Languages.French, "Local"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Local"),
				new Msg(Languages.Portuguese, "Local")})
		},
		{
			RandomStrings.Online,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Online"),
				new Msg(Languages.French, "En Ligne"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Online"),
				new Msg(Languages.Portuguese, "Online")})
		},
		{
			RandomStrings.Again,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Again"),
				new Msg(Languages.French, "Encore"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Otra vez!"),
				new Msg(Languages.Portuguese, "Outra vez!")})
		},
		{
			RandomStrings.Audio,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Audio"),
				new Msg(Languages.French, "Audio"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Audio"),
				new Msg(Languages.Portuguese, "áudio")})
		},
		{
			RandomStrings.Language,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Language"),
				new Msg(Languages.French, "Langue"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Idioma"),
				new Msg(Languages.Portuguese, "Língua")})
		},
		{
			RandomStrings.English,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "English"),
				new Msg(Languages.French, "English"),
				new Msg(Languages.German, "English"),
				new Msg(Languages.Spanish, "English"),
				new Msg(Languages.Portuguese, "English")})
		},
		{
			RandomStrings.Portuguese,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Português"),
				new Msg(Languages.French, "Portugais"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Português"),
				new Msg(Languages.Portuguese, "Português")})
		},
		{
			RandomStrings.Spanish,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Español"),
				new Msg(Languages.French, "Español"),
				new Msg(Languages.German, "Español"),
				new Msg(Languages.Spanish, "Español"),
				new Msg(Languages.Portuguese, "Español")})
		},
		{
			RandomStrings.French,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "français"),
				new Msg(Languages.French, "français"),
				new Msg(Languages.German, "français"),
				new Msg(Languages.Spanish, "français"),
				new Msg(Languages.Portuguese, "français")})
		},
		{
			RandomStrings.QuickMatch,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Play now"),
				new Msg(Languages.French, "jeu rapide"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Jugar"),
				new Msg(Languages.Portuguese, "Jogue")})
		},
		{
			RandomStrings.CustomMatch,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Custom"),
				new Msg(Languages.French, "privé"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Privado"),
				new Msg(Languages.Portuguese, "Privado")})
		},
		{
			RandomStrings.Join,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Join"),
				new Msg(Languages.French, "Rejoindre"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Unirse"),
				new Msg(Languages.Portuguese, "Entrar")})
		},
		{
			RandomStrings.Host,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Host"),
				new Msg(Languages.French, "Héberger"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Crear"),
				new Msg(Languages.Portuguese, "Criar")})
		},
		{
			RandomStrings.SetName,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Set Name"),
				new Msg(Languages.French, "Nommer"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Nombre"),
				new Msg(Languages.Portuguese, "Nome")})
		},
		{
			RandomStrings.Refresh,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Refresh"),
				new Msg(Languages.French, "Rafraichir"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Refrescar"),
				new Msg(Languages.Portuguese, "Atualizar")})
		},
		{
			RandomStrings.Change,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Change"),
				new Msg(Languages.French, "Changer"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Cambiar"),
				new Msg(Languages.Portuguese, "Alterar")})
		},
		{
			RandomStrings.Success,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Success!"),
				new Msg(Languages.French, "Succès !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Exito!"),
				new Msg(Languages.Portuguese, "Sucesso!")})
		},
		{
			RandomStrings.Failed,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Failed"),
				new Msg(Languages.French, "Échec"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Fallo"),
				new Msg(Languages.Portuguese, "Falhou")})
		},
		{
			RandomStrings.Controls,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Controls"),
				new Msg(Languages.French, "Contrôles"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Controles"),
				new Msg(Languages.Portuguese, "Controles")})
		},
		{
			RandomStrings.Player,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Player"),
				new Msg(Languages.French, "Joueur"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Jugador"),
				new Msg(Languages.Portuguese, "Jogador")})
		},
		{
			RandomStrings.Up,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Up"),
				new Msg(Languages.French, "Haut"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Arriba"),
				new Msg(Languages.Portuguese, "Acima")})
		},
		{
			RandomStrings.Down,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Down"),
				new Msg(Languages.French, "Bas"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Abajo"),
				new Msg(Languages.Portuguese, "Baixo")})
		},
		{
			RandomStrings.Right,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Right"),
				new Msg(Languages.French, "Droite"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Derecha"),
				new Msg(Languages.Portuguese, "Direita")})
		},
		{
			RandomStrings.Left,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Left"),
				new Msg(Languages.French, "Gauche"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Izquierda"),
				new Msg(Languages.Portuguese, "Esquerda")})
		},
		{
			RandomStrings.Action,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Action"),
				new Msg(Languages.French, "Action"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Accion"),
				new Msg(Languages.Portuguese, "Ação")})
		},
		{
			RandomStrings.PressKey,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Press Key"),
				new Msg(Languages.French, "Pressez une Touche"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Pulsa tecla"),
				new Msg(Languages.Portuguese, "Pressione uma tecla")})
		},
		{
			RandomStrings.VSAI,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "VS bots"),
				new Msg(Languages.French, "VS bots"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "VS bots"),
				new Msg(Languages.Portuguese, "VS bots")})
		},
		{
			RandomStrings.HostingMatchAs,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Hosting match as"),
				new Msg(Languages.French, "Héberger une partie en tant que"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Crear partida como"),
				new Msg(Languages.Portuguese, "Hospedar como")})
		},
		{
			RandomStrings.WaitingForJoin,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Waiting for other player to join."),
				new Msg(Languages.French, "En attente d'un autre joueur"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Esperando contrincante."),
				new Msg(Languages.Portuguese, "Esperando por outro jogador.")})
		},
		{
			RandomStrings.BadWordDetected,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Failed. Bad word detected!"),
				new Msg(Languages.French, "Échec. Gros mot détecté !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Failed. Bad word detected!"),
				new Msg(Languages.Portuguese, "Falhou, palavra não autorizada")})
		},
		{
			RandomStrings.WedLikeToExpand,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "We'd like to expand LazerGrrl!"),
				new Msg(Languages.French, "Nous aimerions enrichir LazerGrrl !"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "We'd like to expand LazerGrrl!"),
				new Msg(Languages.Portuguese, "Nós queremos expandir o LazerGrrl!")})
		},
		{
			RandomStrings.NotConnected,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "ERROR!\nDisconnected from server."),
				new Msg(Languages.French, "ERREUR ! \nDéconnecté du serveur."),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "ERROR!\nDisconnected from server."),
				new Msg(Languages.Portuguese, "ERRO!\nDesconectado do servidor")})
		},
		{
			RandomStrings.KeyBinds,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Keybinds"),
				new Msg(Languages.French, "touches"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Keybinds"),
				new Msg(Languages.Portuguese, "Teclado")})
		},
		{
			RandomStrings.CustomizeChar,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Character")})
		},
		{
			RandomStrings.ClickHere,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Click Here"),
				new Msg(Languages.French, "Cliquez Ici"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Click Here"),
				new Msg(Languages.Portuguese, "Clique aqui")})
		},
		{
			RandomStrings.WantMoreColors,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Want more colors?"),
				new Msg(Languages.French, "Plus de couleurs ?"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Want more colors?"),
				new Msg(Languages.Portuguese, "Quer mais cores?")})
		},
		{
			RandomStrings.MoreColorsFind,new MultiLangMessage(new Msg[]{
				new Msg(Languages.English, "Find out how to get them free on our Discord"),
				new Msg(Languages.French, "Découvrez comment en obtenir gratuitement sur notre Discord"),
				new Msg(Languages.German, "Demo Mode"),
				new Msg(Languages.Spanish, "Find out how to get them free on our Discord"),
				new Msg(Languages.Portuguese, "Descubra como conseguir mais cores em nosso Discord")})
		},
		{RandomStrings.Hold,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Hold"),
			new Msg(Languages.French, "Hold"),
			new Msg(Languages.German, "Hold"),
			new Msg(Languages.Spanish, "Hold"),
			new Msg(Languages.Portuguese, "Hold")})
		},
		{RandomStrings.Turn,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Turn"),
			new Msg(Languages.French, "Turn"),
			new Msg(Languages.German, "Turn"),
			new Msg(Languages.Spanish, "Turn"),
			new Msg(Languages.Portuguese, "Turn")})
		},
		{RandomStrings.UpdateRequired,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "New version available!"),
			new Msg(Languages.French, "New version available!"),
			new Msg(Languages.German, "New version available!"),
			new Msg(Languages.Spanish, "New version available!"),
			new Msg(Languages.Portuguese, "New version available!")})
		},
		{RandomStrings.UpdateMessage,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Sorry but this version of lazergrrl is out of date.\nplease download the latest update so you can play online"),
			new Msg(Languages.French, "Sorry but this version of lazergrrl is out of date.\nplease download the latest update so you can play online"),
			new Msg(Languages.German, "Sorry but this version of lazergrrl is out of date.\nplease download the latest update so you can play online"),
			new Msg(Languages.Spanish, "Sorry but this version of lazergrrl is out of date.\nplease download the latest update so you can play online"),
			new Msg(Languages.Portuguese, "Sorry but this version of lazergrrl is out of date.\nplease download the latest update so you can play online")})
		},
		{RandomStrings.EscToQuit,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Press esc to quit"),
			new Msg(Languages.French, "Press esc to quit"),
			new Msg(Languages.German, "Press esc to quit"),
			new Msg(Languages.Spanish, "Press esc to quit"),
			new Msg(Languages.Portuguese, "Press esc to quit")})
		},
		{RandomStrings.Free,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "free"),
			new Msg(Languages.French, "free"),
			new Msg(Languages.German, "free"),
			new Msg(Languages.Spanish, "free"),
			new Msg(Languages.Portuguese, "free")})
		},
		{RandomStrings.ExitGame,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Exit game?"),
			new Msg(Languages.French, "Exit game?"),
			new Msg(Languages.German, "Exit game?"),
			new Msg(Languages.Spanish, "Exit game?"),
			new Msg(Languages.Portuguese, "Exit game?")})
		},
		{RandomStrings.Yes,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Yes"),
			new Msg(Languages.French, "Yes"),
			new Msg(Languages.German, "Yes"),
			new Msg(Languages.Spanish, "Yes"),
			new Msg(Languages.Portuguese, "Yes")})
		},
		{RandomStrings.No,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "No"),
			new Msg(Languages.French, "No"),
			new Msg(Languages.German, "No"),
			new Msg(Languages.Spanish, "No"),
			new Msg(Languages.Portuguese, "No")})
		},
		{RandomStrings.Quit,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Quit"),
			new Msg(Languages.French, "Quit"),
			new Msg(Languages.German, "Quit"),
			new Msg(Languages.Spanish, "Quit"),
			new Msg(Languages.Portuguese, "Quit")})
		},
		{RandomStrings.Concede,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Concede"),
			new Msg(Languages.French, "Concede"),
			new Msg(Languages.German, "Concede"),
			new Msg(Languages.Spanish, "Concede"),
			new Msg(Languages.Portuguese, "Concede")})
		},
		{RandomStrings.Account,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Account"),
			new Msg(Languages.French, "Account"),
			new Msg(Languages.German, "Account"),
			new Msg(Languages.Spanish, "Account"),
			new Msg(Languages.Portuguese, "Account")})
		},
		{RandomStrings.HasArrived,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "has joined."),
			new Msg(Languages.French, "has joined."),
			new Msg(Languages.German, "has joined."),
			new Msg(Languages.Spanish, "has joined."),
			new Msg(Languages.Portuguese, "has joined.")})
		},
		{RandomStrings.HasLeft,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "has left."),
			new Msg(Languages.French, "has left."),
			new Msg(Languages.German, "has left."),
			new Msg(Languages.Spanish, "has left."),
			new Msg(Languages.Portuguese, "has left.")})
		},
		{RandomStrings.Ready,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "I'm Ready!"),
			new Msg(Languages.French, "I'm Ready!"),
			new Msg(Languages.German, "I'm Ready!"),
			new Msg(Languages.Spanish, "I'm Ready!"),
			new Msg(Languages.Portuguese, "I'm Ready!")})
		},
		{RandomStrings.UnReady,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "I'm not ready"),
			new Msg(Languages.French, "I'm not ready"),
			new Msg(Languages.German, "I'm not ready"),
			new Msg(Languages.Spanish, "I'm not ready"),
			new Msg(Languages.Portuguese, "I'm not ready")})
		},
		{RandomStrings.Launch,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Start match"),
			new Msg(Languages.French, "Start match"),
			new Msg(Languages.German, "Start match"),
			new Msg(Languages.Spanish, "Start match"),
			new Msg(Languages.Portuguese, "Start match")})
		},
		{RandomStrings.UAreHostNow,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Host Left! You are host now"),
			new Msg(Languages.French, "Host Left! You are host now"),
			new Msg(Languages.German, "Host Left! You are host now"),
			new Msg(Languages.Spanish, "Host Left! You are host now"),
			new Msg(Languages.Portuguese, "Host Left! You are host now")})
		},
		{RandomStrings.UGotKicked,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Host ejected you from game"),
			new Msg(Languages.French, "Host ejected you from game"),
			new Msg(Languages.German, "Host ejected you from game"),
			new Msg(Languages.Spanish, "Host ejected you from game"),
			new Msg(Languages.Portuguese, "Host ejected you from game")})
		},
		{RandomStrings.MatchInProgress,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Match In Progress, cannot join now"),
			new Msg(Languages.French, "Match In Progress, cannot join now"),
			new Msg(Languages.German, "Match In Progress, cannot join now"),
			new Msg(Languages.Spanish, "Match In Progress, cannot join now"),
			new Msg(Languages.Portuguese, "Match In Progress, cannot join now")})
		},
		{RandomStrings.Replays,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, Constants.ReplaysDirectoryName),
			new Msg(Languages.French, Constants.ReplaysDirectoryName),
			new Msg(Languages.German, Constants.ReplaysDirectoryName),
			new Msg(Languages.Spanish, Constants.ReplaysDirectoryName),
			new Msg(Languages.Portuguese, Constants.ReplaysDirectoryName)})
		},
		{RandomStrings.MapMaker,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Map-Maker"),
			new Msg(Languages.French, "Map-Maker"),
			new Msg(Languages.German, "Map-Maker"),
			new Msg(Languages.Spanish, "Map-Maker"),
			new Msg(Languages.Portuguese, "Map-Maker")})
		},
		{RandomStrings.Extra,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Extra"),
			new Msg(Languages.French, "Extra"),
			new Msg(Languages.German, "Extra"),
			new Msg(Languages.Spanish, "Extra"),
			new Msg(Languages.Portuguese, "Extra")})
		},
		{RandomStrings.MapSaved,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Map Saved"),
			new Msg(Languages.French, "Map Saved"),
			new Msg(Languages.German, "Map Saved"),
			new Msg(Languages.Spanish, "Map Saved"),
			new Msg(Languages.Portuguese, "Map Saved")})
		},
		{RandomStrings.MapSaveFailed,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Saving map failed!!"),
			new Msg(Languages.French, "Saving map failed!!"),
			new Msg(Languages.German, "Saving map failed!!"),
			new Msg(Languages.Spanish, "Saving map failed!!"),
			new Msg(Languages.Portuguese, "Saving map failed!!")})
		},
		{RandomStrings.RetryMap,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Retry"),
			new Msg(Languages.French, "Retry"),
			new Msg(Languages.German, "Retry"),
			new Msg(Languages.Spanish, "Retry"),
			new Msg(Languages.Portuguese, "Retry")})
		},
		{RandomStrings.MoveTime,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "MoveTime"),
			new Msg(Languages.French, "Temps de Mouvement"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "MoveTime"),
			new Msg(Languages.Portuguese, "Mova-se")})
		},
		{RandomStrings.TurnTime,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "TurnTime"),
			new Msg(Languages.French, "Temps de Tour"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "TurnTime"),
			new Msg(Languages.Portuguese, "Vire-se")})
		},
		{RandomStrings.MoveThreshold,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "MoveThreshold"),
			new Msg(Languages.French, "MoveThreshold"),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "MoveThreshold"),
			new Msg(Languages.Portuguese, "Mova")})
		},
		{RandomStrings.MoveTimeDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Time it takes for your character to move from square to square."),
			new Msg(Languages.French, "Le temps qu'il faut à votre personnage pour se déplacer d'une case à l'autre."),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Time it takes for your character to move from square to square."),
			new Msg(Languages.Portuguese, "Tempo gasto para mover-se entre os espacos")})
		},
		{RandomStrings.TurnTimeDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Delay, after you turn, before you can move or turn again."),
			new Msg(Languages.French, "Délai, après avoir tourné, avant de pouvoir bouger ou tourner à nouveau."),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "Delay, after you turn, before you can move or turn again."),
			new Msg(Languages.Portuguese, "Tempo gasto antes de voce mover-se novamente")})
		},
		{RandomStrings.MoveThresholdDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to move analog stick for it to register movement."),
			new Msg(Languages.French, "Jusqu'où vous devez déplacer les stick analogique pour que ce soit compris."),
			new Msg(Languages.German, "Demo Mode"),
			new Msg(Languages.Spanish, "How far you have to move analog stick for it to register."),
			new Msg(Languages.Portuguese, "Quao longe voce precisa mover-se? Faca-o para registrar")})
		},
		{RandomStrings.TurnThreshold,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "TurnThreshold"),
			new Msg(Languages.French, "TurnThreshold"),
			new Msg(Languages.German, "TurnThreshold"),
			new Msg(Languages.Spanish, "TurnThreshold"),
			new Msg(Languages.Portuguese, "TurnThreshold")})
		},
		{RandomStrings.TurnThresholdDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to move analog stick for it to register turning."),
			new Msg(Languages.French, "How far you have to move analog stick for it to register turning."),
			new Msg(Languages.German, "How far you have to move analog stick for it to register turning."),
			new Msg(Languages.Spanish, "How far you have to move analog stick for it to register turning."),
			new Msg(Languages.Portuguese, "How far you have to move analog stick for it to register turning.")})
		},
		{RandomStrings.TriggerThreshold,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Trigger Threshold"),
			new Msg(Languages.French, "Trigger Threshold"),
			new Msg(Languages.German, "Trigger Threshold"),
			new Msg(Languages.Spanish, "Trigger Threshold"),
			new Msg(Languages.Portuguese, "Trigger Threshold")})
		},
		{RandomStrings.TriggerThresholdDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to pull analog trigger for it to register."),
			new Msg(Languages.French, "How far you have to pull analog trigger for it to register."),
			new Msg(Languages.German, "How far you have to pull analog trigger for it to register."),
			new Msg(Languages.Spanish, "How far you have to pull analog trigger for it to register."),
			new Msg(Languages.Portuguese, "How far you have to pull analog trigger for it to register.")})
		},
		{RandomStrings.FreeMoveTouchTurn,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Turn Threshold"),
			new Msg(Languages.French, "Turn Threshold"),
			new Msg(Languages.German, "Turn Threshold"),
			new Msg(Languages.Spanish, "Turn Threshold"),
			new Msg(Languages.Portuguese, "Turn Threshold")})
		},
		{RandomStrings.FreeMoveTouchTurnDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to move finger to turn"),
			new Msg(Languages.French, "How far you have to move finger to turn"),
			new Msg(Languages.German, "How far you have to move finger to turn"),
			new Msg(Languages.Spanish, "How far you have to move finger to turn"),
			new Msg(Languages.Portuguese, "How far you have to move finger to turn")})
		},
		{RandomStrings.FreeMoveTouchMinMov,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Move Threshold"),
			new Msg(Languages.French, "Move Threshold"),
			new Msg(Languages.German, "Move Threshold"),
			new Msg(Languages.Spanish, "Move Threshold"),
			new Msg(Languages.Portuguese, "Move Threshold")})
		},
		{RandomStrings.FreeMoveTouchMinMovDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to move finger to move"),
			new Msg(Languages.French, "How far you have to move finger to move"),
			new Msg(Languages.German, "How far you have to move finger to move"),
			new Msg(Languages.Spanish, "How far you have to move finger to move"),
			new Msg(Languages.Portuguese, "How far you have to move finger to move")})
		},
		{RandomStrings.FreeMoveTouchMaxMov,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Move at max speed Threshold"),
			new Msg(Languages.French, "Move at max speed Threshold"),
			new Msg(Languages.German, "Move at max speed Threshold"),
			new Msg(Languages.Spanish, "Move at max speed Threshold"),
			new Msg(Languages.Portuguese, "Move at max speed Threshold")})
		},
		{RandomStrings.FreeMoveTouchMaxMovDescription,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How far you have to move finger to move at max speed"),
			new Msg(Languages.French, "How far you have to move finger to move at max speed"),
			new Msg(Languages.German, "How far you have to move finger to move at max speed"),
			new Msg(Languages.Spanish, "How far you have to move finger to move at max speed"),
			new Msg(Languages.Portuguese, "How far you have to move finger to move at max speed")})
		},
		{RandomStrings.InvisibleDragOriginSpeed,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Drag Virtual Stick Speed"),
			new Msg(Languages.French, "Drag Virtual Stick Speed"),
			new Msg(Languages.German, "Drag Virtual Stick Speed"),
			new Msg(Languages.Spanish, "Drag Virtual Stick Speed"),
			new Msg(Languages.Portuguese, "Drag Virtual Stick Speed")})
		},
		{RandomStrings.InvisibleDragOriginSpeedDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How fast stick origin followsyour finger. 0= doesnt move, 10 = moves as fast as your finger."),
			new Msg(Languages.French, "How fast stick origin follows your finger. 0= doesnt move, 10 = moves as fast as your finger."),
			new Msg(Languages.German, "How fast stick origin follows your finger. 0= doesnt move, 10 = moves as fast as your finger."),
			new Msg(Languages.Spanish, "How fast stick origin follows your finger. 0= doesnt move, 10 = moves as fast as your finger."),
			new Msg(Languages.Portuguese, "How fast stick origin follows your finger. 0= doesnt move, 10 = moves as fast as your finger.")})
		},
		{RandomStrings.StopOnReverse,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Stop On Reverse"),
			new Msg(Languages.French, "Stop On Reverse"),
			new Msg(Languages.German, "Stop On Reverse"),
			new Msg(Languages.Spanish, "Stop On Reverse"),
			new Msg(Languages.Portuguese, "Stop On Reverse")})
		},
		{RandomStrings.StopOnReverseDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Stop when you press the opposite direction to the one you are going."),
			new Msg(Languages.French, "Stop when you press the opposite direction to the one you are going."),
			new Msg(Languages.German, "Stop when you press the opposite direction to the one you are going."),
			new Msg(Languages.Spanish, "Stop when you press the opposite direction to the one you are going."),
			new Msg(Languages.Portuguese, "Stop when you press the opposite direction to the one you are going.")})
		},
		{RandomStrings.InvertHold,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Invert Hold"),
			new Msg(Languages.French, "Invert Hold"),
			new Msg(Languages.German, "Invert Hold"),
			new Msg(Languages.Spanish, "Invert Hold"),
			new Msg(Languages.Portuguese, "Invert Hold")})
		},
		{RandomStrings.InvertHoldDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Hold button allows you to move instead of preventing it."),
			new Msg(Languages.French, "Hold button allows you to move instead of preventing it."),
			new Msg(Languages.German, "Hold button allows you to move instead of preventing it."),
			new Msg(Languages.Spanish, "Hold button allows you to move instead of preventing it."),
			new Msg(Languages.Portuguese, "Hold button allows you to move instead of preventing it.")})
		},
		{RandomStrings.DontTurnOnMove,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Dont Turn, On Move"),
			new Msg(Languages.French, "Dont Turn, On Move"),
			new Msg(Languages.German, "Dont Turn, On Move"),
			new Msg(Languages.Spanish, "Dont Turn, On Move"),
			new Msg(Languages.Portuguese, "Dont Turn, On Move")})
		},
		{RandomStrings.DontTurnOnMoveDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Dont also turn in the direction you move."),
			new Msg(Languages.French, "Dont also turn in the direction you move."),
			new Msg(Languages.German, "Dont also turn in the direction you move."),
			new Msg(Languages.Spanish, "Dont also turn in the direction you move."),
			new Msg(Languages.Portuguese, "Dont also turn in the direction you move.")})
		},
		{RandomStrings.QuickRotate,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Quick Rotate"),
			new Msg(Languages.French, "Quick Rotate"),
			new Msg(Languages.German, "Quick Rotate"),
			new Msg(Languages.Spanish, "Quick Rotate"),
			new Msg(Languages.Portuguese, "Quick Rotate")})
		},
		{RandomStrings.QuickRotateDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Just press a movement direction to rotate and place a block."),
			new Msg(Languages.French, "Just press a movement direction to rotate and place a block."),
			new Msg(Languages.German, "Just press a movement direction to rotate and place a block."),
			new Msg(Languages.Spanish, "Just press a movement direction to rotate and place a block."),
			new Msg(Languages.Portuguese, "Just press a movement direction to rotate and place a block.")})
		},
		{RandomStrings.UseGamepads,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Use Gamepads"),
			new Msg(Languages.French, "Use Gamepads"),
			new Msg(Languages.German, "Use Gamepads"),
			new Msg(Languages.Spanish, "Use Gamepads"),
			new Msg(Languages.Portuguese, "Use Gamepads")})
		},
		{RandomStrings.UseGamepadsDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Allow inputs from attached gamepads."),
			new Msg(Languages.French, "Allow inputs from attached gamepads."),
			new Msg(Languages.German, "Allow inputs from attached gamepads."),
			new Msg(Languages.Spanish, "Allow inputs from attached gamepads."),
			new Msg(Languages.Portuguese, "Allow inputs from attached gamepads.")})
		},
		{RandomStrings.FreeMoveSnap,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Direction Snap"),
			new Msg(Languages.French, "Direction Snap"),
			new Msg(Languages.German, "Direction Snap"),
			new Msg(Languages.Spanish, "Direction Snap"),
			new Msg(Languages.Portuguese, "Direction Snap")})
		},
		{RandomStrings.FreeMoveSnapDesc,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "How many directions you can move in. 0 = any direction."),
			new Msg(Languages.French, "How many directions you can move in. 0 = any direction."),
			new Msg(Languages.German, "How many directions you can move in. 0 = any direction."),
			new Msg(Languages.Spanish, "How many directions you can move in. 0 = any direction."),
			new Msg(Languages.Portuguese, "How many directions you can move in. 0 = any direction.")})
		},
		{RandomStrings.FastPacedPVP,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Fast-paced PVP strategy!"),
			new Msg(Languages.French, "Fast-paced PVP strategy!"),
			new Msg(Languages.German, "Fast-paced PVP strategy!"),
			new Msg(Languages.Spanish, "Fast-paced PVP strategy!"),
			new Msg(Languages.Portuguese, "Fast-paced PVP strategy!")})
		},
		{RandomStrings.BuildYourBase,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Build your base"),
			new Msg(Languages.French, "Build your base"),
			new Msg(Languages.German, "Build your base"),
			new Msg(Languages.Spanish, "Build your base"),
			new Msg(Languages.Portuguese, "Build your base")})
		},
		{RandomStrings.EarnEnergy,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Earn energy"),
			new Msg(Languages.French, "Earn energy"),
			new Msg(Languages.German, "Earn energy"),
			new Msg(Languages.Spanish, "Earn energy"),
			new Msg(Languages.Portuguese, "Earn energy")})
		},
		{RandomStrings.BuildLazers,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Build lazers"),
			new Msg(Languages.French, "Build lazers"),
			new Msg(Languages.German, "Build lazers"),
			new Msg(Languages.Spanish, "Build lazers"),
			new Msg(Languages.Portuguese, "Build lazers")})
		},
		{RandomStrings.DestroyYourOpponent,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Destroy your opponent!!"),
			new Msg(Languages.French, "Destroy your opponent!!"),
			new Msg(Languages.German, "Destroy your opponent!!"),
			new Msg(Languages.Spanish, "Destroy your opponent!!"),
			new Msg(Languages.Portuguese, "Destroy your opponent!!")})
		},
		{RandomStrings.Thisisyourbase,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This is your base")})


		},
		{RandomStrings.YouBuyBlocksHere,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Buy and sell:\n\n\nReactors\n\n\nWalls\n\n\nLazers\n")})


		},
		{RandomStrings.ThisIsYourEnergy,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This is your energy bank.\n\nBlocks cost energy to buy.")})


		},
		{RandomStrings.BuyStuff,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Buy one of each block and place them in the goal area")})


		},
		{RandomStrings.ThisIsIncomeGauge,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "This gauge shows your income.\n\nYou have zero income right now!")})


		},
		{RandomStrings.IncomeIsCrucial,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Income is very important!\n\nLets gets some!")})


		},
		{RandomStrings.BuyAReactor,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Buy a reactor.")})


		},
		{RandomStrings.PlaceItOnTheGreenThing,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Place it on this power point.")})


		},
		{RandomStrings.ReactorsOnGreenThingsMakeEnergy,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Reactors on power points produce energy.")})


		},
		{RandomStrings.YouHaveOneIncomeNow,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You have +1 income now!")})


		},
		{RandomStrings.BuyAWall,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Buy a wall.")})


		},
		{RandomStrings.PlaceItHere,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Place it here.")})


		},
		{RandomStrings.YouConnectedAReactor,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You've connected another reactor to your base!")})


		},
		{RandomStrings.YouHaveTwoIncomeNow,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "You have +2 income now!")})


		},
		{RandomStrings.BuildAndConnectAThird,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Ok, lets get one more income!\n\nBuild and connect another reactor here.")})


		},
		{RandomStrings.NowWeHaveMoreLazers,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Now we have more lazers than reactors. \n\nLazers use income to work")})


		},
		{RandomStrings.LazersUseIncomeTowork,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "We have -2 income.\n\nThis is really bad! \n\nWith no energy in the bank we wont be able to buy anything")})


		},
		{RandomStrings.DisconnectLazers,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Get income again by removing some lazers")})


		},
		{RandomStrings.YouHaveLotsNow,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Ok you have lots of energy and income now.\n\nIt's time to win the game!")})


		},
		{RandomStrings.DestroyEnemy,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Build lazers to destroy your opponent's base!")})


		},
		{RandomStrings.GetToTheGoal,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Get to the goal.")})
		},
		{RandomStrings.GetToGoalMoveBoxes,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Get to the goal. Move blocks out of the way.")})
		},
		{RandomStrings.Training,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Training")})


		},
		{RandomStrings.FinalTest,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Final test")})


		},
		{RandomStrings.BeatTheBot,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "1v1 match VS Lazertron 9000\nAre you ready?")})


		},
		{RandomStrings.UseWASDToMove,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "WASD = move")})


		},
		{RandomStrings.UseSpaceForAction,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Spacebar = pickup and place blocks")})


		},
		{RandomStrings.TapToContinue,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Tap to continue")})


		},
		{RandomStrings.PressSpaceToContinue,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Press space to continue")})


		},
		{RandomStrings.TriggerToContinue,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Right trigger to continue")})


		},
		{RandomStrings.LeftStickToMove,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Left stick = Move")})


		},
		{RandomStrings.RightStickPlusTrigger,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Right stick = Turn\nRight trigger = pickup / place blocks")})


		},
		{RandomStrings.Graphics,new MultiLangMessage(new Msg[]{
			new Msg(Languages.English, "Graphics")})
		}
	};


	/// <summary>
	/// Resolves a RandomStrings value to display text. Unlike the control getters, it checks for
	/// the key first and returns an empty string when the key is absent instead of throwing. Which
	/// language's text comes back is decided inside MultiLangMessage.GetString. Some entries, such
	/// as Thisisyourbase and CustomizeChar, hold only an English Msg.
	/// </summary>
	public static string GetRandomString(RandomStrings whichone)
	{
		// Without this check, a RandomStrings value added to the enum but not to RandomMessages
		// would throw KeyNotFoundException at the indexer below.
		if (!RandomMessages.ContainsKey(whichone)) {
			// The empty string makes a missing entry show as blank text rather than stopping the
			// caller.
			return "";
		}
		// The key was found just above, so this indexer lookup returns an entry instead of
		// throwing.
		return RandomMessages[whichone].GetString();
	}


}
