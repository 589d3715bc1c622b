/// <summary>
/// Void callback taking one int; the same shape as IntDelegate but a separate type.
/// </summary>
public delegate void IntDel(int theint);
