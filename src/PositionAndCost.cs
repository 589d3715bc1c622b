/// <summary>
/// A neighbouring cell and the cost of stepping onto it.
/// </summary>
public struct PositionAndCost
{
    public Coord Position;
    public float Cost;

    public PositionAndCost(Coord position, float cost)
    {
        Position = position;
        Cost = cost;
    }
}
