using UnityEngine;

/// <summary>
/// The character creator screen: the body is chosen here, the colour by tapping the character
/// (TapToChangeColor).
/// </summary>
public class CharacterCreatorMenu : MonoBehaviour
{
    /// <summary>
    /// The menu that Back goes to.
    /// </summary>
    public static Menus BackMenu = Menus.Options;

    /// <summary>
    /// The next body, round; it shows on the menu character and is saved.
    /// </summary>
    public void NextBody()
    {
        int bodies = System.Enum.GetValues(typeof(Characters)).Length;
        Refs.Ref.LocalAppearance.BodyNum = (Refs.Ref.LocalAppearance.BodyNum + 1) % bodies;
        MenuAnimationHandler.SetMyMenuCharacter(false);
        MyGSManager.Instance.SaveAppearancetoServer(Refs.Ref.LocalAppearance);
        LoadSavedOptions.SaveAppearance();
    }

    public void Back()
    {
        MenuSceneMan.GotoMenu(BackMenu);
    }
}
