/*
 * Loads the scene named in SceneName, which defaults to the main menu, when ButtonPressed is
 * called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GotoScene : MonoBehaviour
{
    public string SceneName = Constants.SceneName_MainMenu;

    public void ButtonPressed()
    {
        SceneManager.LoadScene(SceneName);
    }
}
