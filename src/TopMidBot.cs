/// <summary>
/// A three-way position choice: top, middle or bottom.
/// </summary>
public enum TopMidBot{
	Top,
	Middle,
	Bottom
}
