/*
 * Watches typed input each frame and fires CheatCodeEntered once the characters of CheatCode
 * arrive in order, then starts over.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class CheatCodeInput : MonoBehaviour
{
    public string CheatCode = "spinynorman";
    [NonSerialized]
    int currentIndex;
    public UnityEvent CheatCodeEntered;

    void Update()
    {
        if (Input.inputString.Length > 0)
        {
            // Only a frame holding exactly the expected single character advances. A wrong
            // character, or several characters in one frame, restarts from the beginning.
            if (Input.inputString == CheatCode[currentIndex].ToString())
            {
                currentIndex++;
                if (currentIndex >= CheatCode.Length)
                {
                    currentIndex = 0;
                    CheatCodeEntered.Invoke();
                }
            }
            else
            {
                currentIndex = 0;
            }
        }
    }
}
