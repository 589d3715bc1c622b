/// <summary>
/// Signature for a check that returns a bool for the AStarNode being considered.
/// </summary>
public delegate bool CustomSucessCheck(AStarNode nodeBeingConsidered);
