/*
 * Central menu input handler. On Awake it registers itself as the singleton, builds a menu control
 * scheme around itself for InputManager, and later routes the event system's input through the big
 * menu navigator. Directional input arrives here and is turned into menu spawner calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class MenuControls : MonoBehaviour
{
    public MenuSpawner Spawner;
    public BigMenuNavigator _BigMenuNavigator;
    public static MenuControls Instance;
    public ControlScheme _ControlScheme;
    bool ControllerMoved = false;
    void Awake()
    {
        Instance = this;
        _ControlScheme = new MenuControlScheme(null, this);
        InputManager.MenuControlScheme = _ControlScheme;
        StartCoroutine(OverrideUIInput());
    }

    /// <summary>
    /// Waits one frame before reading EventSystem.current; if no event system or input module
    /// exists then, the override is dropped, not retried.
    /// </summary>
    IEnumerator OverrideUIInput()
    {
        yield return null;

        if (EventSystem.current == null)
        {
            yield break;
        }

        if (EventSystem.current.currentInputModule == null)
        {
            yield break;
        }

        // inputOverride replaces the module's default input source, so the module reads input
        // through the navigator.
        EventSystem.current.currentInputModule.inputOverride = _BigMenuNavigator;


    }

    public void DirectionalInputRecieved(Direction dir)
    {
        // Up and Down move the selection (Select false or true); Left and Right call LeftRight,
        // with true for left and false for right.
        switch (dir)
        {
            case Direction.Up:
                Spawner.Select(false);
                break;
            case Direction.Down:
                Spawner.Select(true);
                break;
            case Direction.Left:
                Spawner.LeftRight(true);
                break;
            case Direction.Right:
                Spawner.LeftRight(false);
                break;
            default:
                break;
        }
    }

    public void Activate()
    {
        Spawner.Activate();
    }

    void MovedByController()
    {
        ControllerMoved = true;
        StartCoroutine(CanMoveAgain());
    }

    IEnumerator CanMoveAgain()
    {
        yield return new WaitForSeconds(0.12f);

        ControllerMoved = false;
    }
}
