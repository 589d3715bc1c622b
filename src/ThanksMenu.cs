/*
 * A back button that returns to the main menu one frame after being pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThanksMenu : MonoBehaviour
{

    public void BackButtonPressed()
    {
        StartCoroutine(BackInOneFrame());
    }
    public IEnumerator BackInOneFrame()
    {
        // Yielding null delays the menu change until the next frame.
        yield return null;
        MenuDelegates.GotoMainMenu();
    }
}
