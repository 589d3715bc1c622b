/*
 * Moves straight on to the main menu scene once started.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameLoadedSceneMan : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene(Constants.SceneName_MainMenu);
    }
}
