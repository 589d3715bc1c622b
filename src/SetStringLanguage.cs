/*
 * On Start, sets a TextMesh, or failing that a UI Text, to a message from
 * Constants.RandomMessages. With the event-mode flag set and a gamepad user, the event-mode key is
 * used instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetStringLanguage : MonoBehaviour
{
    public TextMesh Tmesh;
    public Text Txt;
    public RandomStrings WhatString;
    public RandomStrings WhatStringMobile;
    public RandomStrings WhatStringNewEventMode;
    public bool mobileSpecialCase;
    public bool NewEventModeSpecialCase;

    void Start()
    {
        // Only WhatString is checked here; the event-mode key must also exist whenever that branch
        // is taken.
        if(!Constants.RandomMessages.ContainsKey(WhatString))
        {
            return;
        }

        // The TextMesh wins when both are assigned.
        if (Tmesh != null)
        {
            Tmesh.text = GetMsg();
        }
        else if (Txt != null)
        {
            Txt.text = GetMsg();
        }
    }

    string GetMsg()
    {
        if (NewEventModeSpecialCase && Constants.GamePadUser)
        {
            return Constants.RandomMessages[WhatStringNewEventMode].GetString();
        }
        else
        {
            return Constants.RandomMessages[WhatString].GetString();
        }
    }
}
