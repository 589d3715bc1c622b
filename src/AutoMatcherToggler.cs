/*
 * Keeps the Automatcher off while the arena or map maker scene is active or the lobby menu is
 * showing, and on otherwise. It rechecks whenever a scene loads or the menu changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class AutoMatcherToggler : MonoBehaviour
{
    public Automatcher Automatcher;
    List<string> forbiddenSceneNames = new List<string> { Constants.SceneName_Arena, Constants.SceneName_MapMaker };
    List<Menus> forbiddenMenus = new List<Menus> { Menus.Lobby };
    // Start is called before the first frame update
    void Start()
    {
        SceneManager.sceneLoaded += SceneLoaded;
        MenuSceneMan.MenuChanged += MenuLoaded;
    }

    private void SceneLoaded(Scene scene, LoadSceneMode mode)
    {
        SetOnOff();
    }

    void MenuLoaded()
    {
        SetOnOff();
    }

    public void SetOnOff()
    {

        // Either condition alone deactivates it; both are read from the current scene and menu,
        // not from the event's arguments.
        if (forbiddenSceneNames.Contains(SceneManager.GetActiveScene().name) || forbiddenMenus.Contains(MenuSceneMan.GetCurrentMenu()))
        {

            Automatcher.Deactivate();
        }
        else
        {
            Automatcher.Activate();
        }

    }
}
