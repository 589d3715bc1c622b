using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Where the editor's pipes are, and the cells where a base takes a pipe, with the base's team.
/// </summary>
public class MapMakerPipeGrid : MonoBehaviour
{
    public static MapMakerPipeGrid Instance;

    public Dictionary<Coord, MapMakerSegmentPipe> Pipes = new Dictionary<Coord, MapMakerSegmentPipe>();
    public Dictionary<Coord, int> Bases = new Dictionary<Coord, int>();

    void Awake()
    {
        Instance = this;
    }
}
