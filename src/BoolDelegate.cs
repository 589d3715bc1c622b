/// <summary>
/// Delegate type for a callback that takes one bool and returns nothing.
/// </summary>
public delegate void BoolDelegate(bool truefalse);
