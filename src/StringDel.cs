/// <summary>
/// Void callback taking one string parameter named response.
/// </summary>
public delegate void StringDel(string response);
