/*
 * Starts a local arena match when H or any gamepad's start button is pressed.
 */
using UnityEngine;

public class ExitConTute : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.H) || AnyGamepad.PressStart())
        {
            Refs.Ref.GM.StartLocalMatch(DefaultMapType.Arena, null, 1);
        }
    }
}
