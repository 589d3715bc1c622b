/*
 * Drives a menu through the EventSystem's selection rather than its own highlighting: Start
 * selects Starter, Navigate moves the selection to the neighbouring Selectable in a direction, and
 * Activate clicks the selected Button. Highlight and LeftRight do nothing, so movement follows
 * each Selectable's own navigation settings.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BigMenuItem : MyMenuItem
{

    public bool NavigationOn = true;

    public GameObject Starter;
    public GameObject[] Selectables;

    void Start()
    {
        if(Starter == null)
        {
            return;
        }

        EventSystem.current.SetSelectedGameObject(Starter);
    }

    public override void Highlight(bool dohighlight, bool disablebox = false)
    {

    }

    public override void Navigate(Direction dir)
    {
        if (!NavigationOn)
        {
            return;
        }

        // Falls back to Starter when nothing is selected, so navigation still works after focus is
        // lost; a menu with no Starter has nothing to navigate.
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            EventSystem.current.SetSelectedGameObject(Starter);
        }
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            return;
        }

        // While an InputField holds the selection, directional input does not move focus away from
        // it.
        if (EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>().GetType() == typeof(InputField))
        {
            return;
        }

        // Each Find call follows the Selectable's navigation settings; a null neighbour leaves the
        // selection where it is.
        switch (dir)
        {
            case Direction.Up:
                Navigatetothis(EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnUp());
                break;
            case Direction.Down:
                Navigatetothis(EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnDown());
                break;
            case Direction.Left:
                Navigatetothis(EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnLeft());
                break;
            case Direction.Right:
                Navigatetothis(EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnRight());
                break;
            default:
                break;
        }
    }

    void Navigatetothis(Selectable selectable)
    {
        if (selectable == null)
        {
            return;
        }
        selectable.Select();
    }

    public override bool LeftRight(bool left)
    {
        return false;
    }

    public override bool Activate()
    {
        // Without an EventSystem, a selected object, or a Selectable on that object, nothing is
        // activated.
        if(EventSystem.current == null)
        {
            return false;
        }

        if (EventSystem.current.currentSelectedGameObject == null)
        {
            return false;
        }

        Selectable temp = EventSystem.current.currentSelectedGameObject.GetComponent<Selectable>();

        if (temp == null)
        {
            return false;
        }

        // Only an exact Button is clicked, because GetType is compared directly; other
        // Selectables, Button subclasses included, are left alone.
        if (temp.GetType() == typeof(Button))
        {
            ((Button)temp).onClick.Invoke();
        }

        return false;
    }
}
