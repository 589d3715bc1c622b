/*
 * A tab button that outlines itself green, turns every other tab black, and tells the lobby which
 * tab was pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapTabButton : MonoBehaviour
{
    public Image Outline;
    public MapTabs Tab;

    MapTabButton[] tabs;

	void Start ()
    {
        // Cached once, so tab buttons that appear or become active later are not in this list.
        tabs = FindObjectsOfType<MapTabButton>();
    }

    public void ButtonPressed()
    {
        foreach(MapTabButton t in tabs)
        {
            t.UnHighlight();
        }

        // Highlight runs after the loop because this button is in tabs too and would otherwise be
        // reset to black.
        Highlight();
        Lobby.Instance.TabPressed(Tab);
    }

    public void Highlight()
    {
        Outline.color = Color.green;
    }

    public void UnHighlight()
    {
        Outline.color = Color.black;
    }
}
