using UnityEngine;

/// <summary>
/// The character creator screen.
/// </summary>
public class CharacterCreatorMenu : MonoBehaviour
{
    /// <summary>
    /// The menu that Back goes to.
    /// </summary>
    public static Menus BackMenu = Menus.Options;

    public void Back()
    {
        MenuSceneMan.GotoMenu(BackMenu);
    }
}
