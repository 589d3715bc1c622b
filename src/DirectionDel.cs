/// <summary>
/// Signature for a callback that takes one Direction and returns nothing.
/// </summary>
public delegate void DirectionDel(Direction dir);
