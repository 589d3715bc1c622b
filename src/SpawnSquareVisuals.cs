/*
 * Draws one spawn square as four edge sprites and a centre circle coloured from a palette. Each
 * edge can be shown or hidden so that touching squares of the same team merge into a single
 * outlined area.
 */
using System.Linq;
using UnityEngine;

public class SpawnSquareVisuals : MonoBehaviour
{
    /// <summary>
    /// The spawn square this visual belongs to; its Team decides whether a shared border is kept.
    /// </summary>
    public MapMakerSpawnSquare Executive;
    public SpriteRenderer Left;
    public SpriteRenderer Top;
    public SpriteRenderer Right;
    public SpriteRenderer Bottom;
    public SpriteRenderer Circle;
    /// <summary>
    /// Grid position used to find neighbours by adding a direction's offset.
    /// </summary>
    public Coord pos;
    public void SetColor(ColourPalette pal)
    {
        Left.color = Right.color = Top.color = Bottom.color = pal.BaseColour;
        Circle.color = pal.HighLightColour;
    }
    /// <summary>
    /// Despite its name, opposite is the new enabled state: false hides that edge, true shows it.
    /// Directions other than the four listed change nothing.
    /// </summary>
    public void DisableSide(Direction dir, bool opposite)
    {
        switch (dir)
        {
            case Direction.Up:
                {
                    Top.enabled = opposite;
                    break;

                }
            case Direction.Down:
                {
                    Bottom.enabled = opposite;
                    break;
                }
            case Direction.Left:
                {
                    Left.enabled = opposite;
                    break;

                }
            case Direction.Right:
                {
                    Right.enabled = opposite;
                    break;
                }
            default:
                break;
        }
    }
    private void OnDestroy()
    {
        SetSides(true);
    }
    public void SetSides(bool opposite = false)
    {
    }
    /// <summary>
    /// A neighbour from another team forces opposite to true, so both keep their shared border;
    /// same-team neighbours hide it on both.
    /// </summary>
    void CheckSide(Direction dir, SpawnSquareVisuals[] others, bool opposite)
    {
        foreach (var item in others)
        {
            if (item == this) { continue; }
            // Example: for Up, a square at (2,3) matches a neighbour whose pos is (2,3) plus Up's
            // offset.
            if (pos + dir.DirToCoord() == item.pos)
            {
                if (Executive.Team != item.Executive.Team) { opposite = true; }
                item.DisableSide(dir.Reverse(), opposite);
                // Once a different-team neighbour is found, the loop stops and this square's own
                // edge is left unchanged.
                if (opposite) { return; }
                DisableSide(dir, opposite);
            }
        }
    }
}
