/*
 * Moves one marker to a touch position and shows it; the static call does nothing before an
 * instance has woken or when no marker is set.
 */
using UnityEngine;

/// <summary>
/// Shows where a touch landed.
/// </summary>
public class TapFeedBackCanvas : MonoBehaviour
{
    public static TapFeedBackCanvas Instance;
    public GameObject Marker;

    void Awake()
    {
        Instance = this;
    }

    public static void ShowFeedBack(Vector2 pos)
    {
        if (Instance == null || Instance.Marker == null)
        {
            return;
        }
        Instance.Marker.transform.position = pos;
        Instance.Marker.SetActive(true);
    }
}
