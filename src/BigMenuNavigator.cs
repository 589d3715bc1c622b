/*
 * Reports no axis or button input to a UI input module that reads from it, so that module
 * navigates and submits nothing itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BigMenuNavigator : BaseInput {

    public override float GetAxisRaw(string axisName)
    {
        return 0;
    }

    public override bool GetButtonDown(string buttonName)
    {
        return false;
    }
}
