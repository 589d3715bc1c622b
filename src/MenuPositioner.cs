/*
 * Moves the menu parent to a scene anchor picked by menu. ChooseAI shares the play anchor and
 * ExitGame shares the main anchor, while any unlisted menu leaves the parent where it was.
 */
using UnityEngine;

public class MenuPositioner : MonoBehaviour
{

    public Transform MenuParent;
    public Transform StartPos;
    public Transform MainPos;
    public Transform PlayPos;
    public Transform OptionsPos;
    public Transform LowestPointForMenu;
    public Transform KickStarterPos;
    public void PositionMenu(Menus whichmenu)
    {
        switch (whichmenu)
        {
            case Menus.StartMenu:
                MenuParent.position = StartPos.position + GetMenuOffset();
                break;
            case Menus.MainMenu:
                MenuParent.position = MainPos.position + GetMenuOffset();
                break;
            case Menus.PlayMenu:
                MenuParent.position = PlayPos.position + GetMenuOffset();
                break;
            case Menus.ChooseAI:
                MenuParent.position = PlayPos.position + GetMenuOffset();
                break;
            case Menus.Options:
                MenuParent.position = OptionsPos.position + GetMenuOffset();
                break;
            case Menus.ExitGame:
                MenuParent.position = MainPos.position + GetMenuOffset();
                break;

            case Menus.KickStarter:
                MenuParent.position = KickStarterPos.position + GetMenuOffset();
                break;
            default: break;
        }
    }
    /// <summary>
    /// Always returns zero, so each positioned menu sits exactly on its anchor. Any offset returned
    /// here would shift all of them alike.
    /// </summary>
    public static Vector3 GetMenuOffset()
    {
        return Vector3.zero;
    }
}
