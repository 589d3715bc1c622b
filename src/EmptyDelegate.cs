/// <summary>
/// Parameterless void delegate, the same shape as EmptyCallback but a distinct type.
/// </summary>
public delegate void EmptyDelegate();
