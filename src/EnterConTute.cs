/*
 * Holding Left Shift and T calls the game manager's StartConTute on every frame both keys stay
 * held.
 */
using UnityEngine;

public class EnterConTute : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKey(KeyCode.T) && Input.GetKey(KeyCode.LeftShift))
            ConTuteEnter();
    }

    private void ConTuteEnter()
    {
        Refs.Ref.GM.StartConTute();
    }
}
