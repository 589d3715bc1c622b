/// <summary>
/// Signature for a function returning a float estimate from pos to goal.
/// </summary>
public delegate float GetHeuristic(Coord pos, Coord goal);
