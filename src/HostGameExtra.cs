using UnityEngine;

/// <summary>
/// The host-a-game screen; while it is open, a chosen map is taken here.
/// </summary>
public class HostGameExtra : MonoBehaviour
{
    public static HostGameExtra Instance;
    public DefaultMapType SelectedMap;

    void Awake()
    {
        Instance = this;
    }

    public void MapSelected(DefaultMapType maptype)
    {
        SelectedMap = maptype;
    }
}
