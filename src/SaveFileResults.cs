/// <summary>
/// Callback reporting, as one bool, whether a save succeeded.
/// </summary>
public delegate void SaveFileResults(bool succeeded);
