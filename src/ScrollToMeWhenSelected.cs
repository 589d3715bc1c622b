/*
 * When the event system selects this object, snaps the scroll view to Parent, which may be another
 * object than this one.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollToMeWhenSelected : MonoBehaviour, ISelectHandler
{
    public GotoScrollViewElement ScrollViewGoto;
    public GameObject Parent;

    public void OnSelect(BaseEventData data)
    {
        ScrollViewGoto.SnapTo(Parent);
    }
}
