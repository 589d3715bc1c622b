/*
 * Shows a back-to-editor button in place of the save-as button while the static TestMap holds a
 * map, and reloads that map when hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackToEditorButton : MonoBehaviour {

    public static MapData TestMap;
    public GameObject ButtonGOB;
    public GameObject SaveMapAsButtonGOB;

    void Start()
    {
        if (TestMap != null)
        {
            ButtonGOB.SetActive(true);
            SaveMapAsButtonGOB.SetActive(false);
        }
    }

    public void ButtonHit()
    {
        LoadMapButton.LoadMapStatic(TestMap);

        // Cleared so that later Start calls leave both buttons as they are.
        TestMap = null;
    }
}
