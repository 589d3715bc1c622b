/*
 * Asks the editor scene manager to delete the selected elements when Delete or Backspace goes
 * down, or when DeletePressed is called directly, for example by a button.
 */
using UnityEngine;

public class DeleteElement : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Delete) || Input.GetKeyDown(KeyCode.Backspace))
            DeletePressed();
    }

    public void DeletePressed()
    {
        MapEditorSceneManager.DeletetAllSelectedElements();
    }
}
