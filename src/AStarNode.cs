using System.Collections.Generic;

/// <summary>
/// A cell reached by the search, with the cells it was reached through, from the start on.
/// </summary>
public class AStarNode
{
    public Coord position;
    public List<Coord> whereIcamefrom;

    public AStarNode(Coord position, List<Coord> whereIcamefrom)
    {
        this.position = position;
        this.whereIcamefrom = whereIcamefrom;
    }
}
