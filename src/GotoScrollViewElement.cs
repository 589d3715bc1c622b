using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scrolls its view so that an element shows.
/// </summary>
public class GotoScrollViewElement : MonoBehaviour
{
    public ScrollRect Scroll;

    /// <summary>
    /// Puts the view at the element's place among its siblings: the first at the top.
    /// </summary>
    public void SnapTo(GameObject element)
    {
        Transform parent = element.transform.parent;
        if (Scroll == null || parent == null || parent.childCount < 2)
        {
            return;
        }
        Scroll.verticalNormalizedPosition = 1f - (float)element.transform.GetSiblingIndex() / (parent.childCount - 1);
    }
}
