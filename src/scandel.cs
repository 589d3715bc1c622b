/// <summary>
/// Takes an int x position and returns true, false or null.
/// </summary>
internal delegate bool? scandel(int xpos);
