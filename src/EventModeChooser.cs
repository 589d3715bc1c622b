/*
 * Handles the event-mode switch popup: each option sets the event-mode toggle and the demo-build
 * flag, then destroys the popup. Toggle opens the prefab when no live Instance exists and closes
 * the open one otherwise, relying on Unity's null check treating a destroyed object as null.
 */
using UnityEngine;

public class EventModeChooser : MonoBehaviour
{
    public static EventModeChooser Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void Normal()
    {

        EnterEventMode.ToggleEventMode(false);

        Back();
    }

    public void ClassicEventMode()
    {
        EnterEventMode.ToggleEventMode(true);
        Constants.NewDemoBuild = false;

        Back();
    }

    public void NewEventMode()
    {
        EnterEventMode.ToggleEventMode(true);
        Constants.NewDemoBuild = true;

        Back();
    }

    public void TestEventLobby()
    {
        NewEventMode();
        MenuSceneMan.GotoMenu(Menus.EventModeLobby);
    }

    public void Back()
    {
        Destroy(gameObject);
    }

    public static void Toggle()
    {
        if (Instance == null)
        {
            Instantiate(Refs.Ref._Prefabs.SwitchEventMode);
        }
        else
        {
            Instance.Back();
        }
    }
}
