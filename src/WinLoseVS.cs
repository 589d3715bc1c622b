/// <summary>
/// A two-value choice between the Winlose and VS options.
/// </summary>
public enum WinLoseVS{
	Winlose,
	VS
}
