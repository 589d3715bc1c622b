/// <summary>
/// The op codes of the real-time messages, one for each kind; both ends use the same values.
/// </summary>
public static class NetworkCodes
{
    /// <summary>
    /// Each code here is a compile-time alias of a Constants opcode, so a value can only be changed
    /// in Constants, and that change reaches every sender and receiver using these names at once.
    /// </summary>
    public const int MoveCommand = Constants.Opcode_Move;
    public const int TurnCommand = Constants.Opcode_Rotate;
    public const int BuyCommand = Constants.Opcode_Buy;
    public const int PlaceCommand = Constants.Opcode_Place;
    public const int PickUpCommand = Constants.Opcode_Pickup;
    public const int BlockHasSploded = Constants.Opcode_BlockSplode;
    public const int GirlHasSploded = Constants.Opcode_GrrlSplode;
    public const int SellCommand = Constants.Opcode_Sell;
    public const int LaserHasBeenTurnedOn = Constants.Opcode_LazerOn;
    public const int LaserHasBeenTurnedOff = Constants.Opcode_LazerOff;
    public const int AnotherRound = Constants.Opcode_AnotherRound;
    public const int StackSploded = Constants.Opcode_StackSplode;
    public const int TypingMode = Constants.Opcode_Typing;
    public const int ChatMessage = Constants.Opcode_Chat;
    /// <summary>
    /// The names below differ more from the Constants entries they alias, e.g. IhaveJustJoinedLobby
    /// takes Opcode_PlayerArrived, so search for both names when tracing a message.
    /// </summary>
    public const int IhaveJustJoinedLobby = Constants.Opcode_PlayerArrived;
    public const int Iuploadedthelobbydata = Constants.Opcode_SendingMatchData;
    public const int ImReadyEvent = Constants.Opcode_ImReady;
    public const int LaunchingMatch = Constants.Opcode_LaunchMatch;
    public const int KickPlayer = Constants.Opcode_Kick;
    public const int GotTheLobbyData = Constants.Opcode_IGotMatchData;
}
