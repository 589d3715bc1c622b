/*
 * Sets the hint text once at start: PCNewEventModeMessageString for gamepad users and
 * PCmessageString otherwise, each resolved through Constants.GetRandomString.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableDisableFingers : MonoBehaviour 
{
	public GameObject Thumb;
	public Text Message;
	public RandomStrings PCmessageString;
	public RandomStrings PCNewEventModeMessageString;

	// Use this for initialization
	void Start () 
	{
		if (Constants.GamePadUser)
		{
			Message.text = Constants.GetRandomString(PCNewEventModeMessageString);
		}
		else
		{
			Message.text = Constants.GetRandomString(PCmessageString);
		}
	}

}
