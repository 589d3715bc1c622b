using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rectangles that make up the arena's floor.
/// </summary>
public class VolumesManager : MonoBehaviour
{
    public static VolumesManager Instance;

    readonly List<CoordRect> volumes = new List<CoordRect>();
    Volume mega;

    void Awake()
    {
        Instance = this;
    }

    public void AddVolume(CoordRect rect)
    {
        volumes.Add(rect);
    }

    public bool IsThisWithinMapVolumes(Coord here)
    {
        foreach (CoordRect r in volumes)
        {
            if (r.Contains(here))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A volume over the bounding box of all the others.
    /// </summary>
    public Volume GetMegaVolume()
    {
        if (mega == null)
        {
            mega = new GameObject("MegaVolume").AddComponent<Volume>();
            mega.transform.SetParent(transform, false);
        }
        CoordRect bounds = volumes.Count > 0 ? CoordRect.BoundsFromMany(volumes) : CoordRect.Zero;
        bounds.SetTransFormToThis(mega.transform);
        return mega;
    }
}
