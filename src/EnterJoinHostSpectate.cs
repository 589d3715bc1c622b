/*
 * Pressing M while holding Left Shift calls MenuDelegates.JoinHostSpectate, once per press.
 */
using UnityEngine;

public class EnterJoinHostSpectate : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.M) && Input.GetKey(KeyCode.LeftShift))
            JoinHostSpectate();
    }

    private void JoinHostSpectate()
    {
        MenuDelegates.JoinHostSpectate();
    }
}
