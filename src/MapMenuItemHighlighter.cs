/*
 * Mirrors EventSystem selection onto a map item's background only, without reporting a map choice,
 * so moving focus away also hides the chosen item's background.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MapMenuItemHighlighter : MonoBehaviour, ISelectHandler, IDeselectHandler
{
    public MapMenuItem Item;

    public void OnSelect(BaseEventData eventData)
    {
        Item.VisualSelect();
    }

    public void OnDeselect(BaseEventData eventData)
    {
        Item.Deselect();
    }
}
