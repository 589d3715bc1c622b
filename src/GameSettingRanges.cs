/// <summary>
/// Maps a match option to its allowed integer bounds; only MaxLazerSize has bounds (1 to 4), and
/// every other option yields null.
/// </summary>
public class GameSettingIntRange
{
		public int Min;
		public int Max;
}
public static class GameSettingRanges
{
		public static GameSettingIntRange GetIntRange(MatchGameOptions option)
		{
				if (option == MatchGameOptions.MaxLazerSize)
				{
						return GameSettingRanges.MaxLazerSize;
				}
				return null;
		}
		public static GameSettingIntRange MaxLazerSize = new GameSettingIntRange()
		{ Min = 1, Max = 4};
}
