/// <summary>
/// Parameterless void callback; the same shape as EmptyDelegate and MyDel.
/// </summary>
public delegate void EmptyCallback();
