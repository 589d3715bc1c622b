using UnityEngine;
using UnityEngine.SceneManagement;

public class GotoScene : MonoBehaviour
{
    public string SceneName = "DorreriaMenu";

    public void ButtonPressed()
    {
        SceneManager.LoadScene(SceneName);
    }
}
