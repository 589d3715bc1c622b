/*
 * Records which players pressed action during the current frame. Input code calls ActionPressed,
 * the tutorial reads IsThisPlayerDownThisFrame, and LateUpdate clears the record. With no
 * instance, calls do nothing and reads return false.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConTuteTriggers : MonoBehaviour {

    public static ConTuteTriggers Instance;

    void Awake()
    {
        Instance = this;
    }

    Dictionary<int, bool> DownThisFrame = new Dictionary<int, bool>();

    void LateUpdate()
    {
        // Clearing in LateUpdate, after every Update and every yield-null coroutine, keeps a press
        // visible for the rest of the frame it was recorded in.
        DownThisFrame = new Dictionary<int, bool>();
    }

    public static void ActionPressed(int playernum)
    {
        if (Instance== null)
        {
            return;
        }

        Instance.DownThisFrame[playernum] = true;
    }

    public static bool IsThisPlayerDownThisFrame(int playernum)
    {
        if (Instance == null)
        {
            return false;
        }
        return Instance.DownThisFrame.ContainsKey(playernum);
    }
}
