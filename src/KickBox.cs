using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The lobby's kick box: a player dropped on it while the mouse is over it is kicked.
/// </summary>
public class KickBox : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static KickBox Instance;
    public bool MouseCurrentlyOverKickBox;

    void Awake()
    {
        Instance = this;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        MouseCurrentlyOverKickBox = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        MouseCurrentlyOverKickBox = false;
    }
}
