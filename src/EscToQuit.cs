/*
 * Escape steps back one menu through MenuSceneMan, except while the lobby menu is showing.
 */
using UnityEngine;

public class EscToQuit : MonoBehaviour
{
    void Update()
    {
        if(MenuSceneMan.Instance!=null && MenuSceneMan.Instance.CurrentMenu ==  Menus.Lobby)
            return;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MenuSceneMan.BackOne();
        }
    }
}
