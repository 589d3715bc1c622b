using UnityEngine;

/// <summary>
/// A rectangle of the arena's floor: its transform spans the cells it covers.
/// </summary>
public class Volume : MonoBehaviour
{
    public Corners _Corners;
    public SpriteRenderer Floor;

    public CoordRect Rect
    {
        get { return new CoordRect(transform); }
    }

    public int XMin { get { return Rect.XMin; } }
    public int XMax { get { return Rect.XMax; } }
    public int YMin { get { return Rect.YMin; } }
    public int YMax { get { return Rect.YMax; } }
    public Coord Size { get { return Rect.Size; } }

    public void Init(MapVolumeData data)
    {
        data.Vol.SetTransFormToThis(transform);
        SortOutTextures(transform.localScale);
        if (VolumesManager.Instance != null)
        {
            VolumesManager.Instance.AddVolume(data.Vol);
        }
        if (_Corners != null)
        {
            _Corners.AddCornersToCamManager();
        }
    }

    /// <summary>
    /// The floor tiles at one tile a cell instead of stretching with the scale.
    /// </summary>
    public void SortOutTextures(Vector3 scale)
    {
        if (Floor != null)
        {
            Floor.size = new Vector2(scale.x, scale.y);
        }
    }
}
