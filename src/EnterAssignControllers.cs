using UnityEngine;
using UnityEngine.SceneManagement;

public class EnterAssignControllers : MonoBehaviour
{
    const string AssignControlsSceneName = "testGamePads";
    const string RewireTest = "RewireTest";
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.C))
        {
            // Loads by build index 3. The scene name constants above are not used.
            SceneManager.LoadScene(3);
        }
    }
}
