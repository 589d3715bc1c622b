using UnityEngine;

public class EnterAITest : MonoBehaviour 
{
	void Update () 
	{
		// GetKeyDown fires once per press, so holding Left Shift and pressing A starts one default
		// AI match.
		if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.A))
		{
			Refs.Ref.GM.StartAIMatch(AIPersonas.Default);
		}
	}
}
