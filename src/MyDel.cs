/// <summary>
/// Parameterless void delegate, the same shape as EmptyCallback and EmptyDelegate.
/// </summary>
public delegate void MyDel();
