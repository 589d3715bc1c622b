/// <summary>
/// Void callback taking one int; matches IntDel's signature as a distinct type.
/// </summary>
public delegate void IntDelegate(int theint);
