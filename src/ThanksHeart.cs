/*
 * Opens the thanks page when its button is pressed.
 */
using UnityEngine;

public class ThanksHeart : MonoBehaviour
{
    public void ButtonPressed()
    {
        MenuDelegates.ThankPage();
    }
}
