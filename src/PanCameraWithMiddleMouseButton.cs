/*
 * Pans the main camera while the middle mouse button or space is held.
 */
using UnityEngine;

public class PanCameraWithMiddleMouseButton : MonoBehaviour
{
	bool mmbDown;
    
	Vector3 MouseStartPos;

	void Update ()
	{
		if(Input.GetMouseButtonDown(2) || Input.GetKeyDown(KeyCode.Space))
		{
			mmbDown = true;
			
			MouseStartPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
		
		if(Input.GetMouseButtonUp(2) || Input.GetKeyUp(KeyCode.Space))
		{
			mmbDown = false;
		}
		
		if(mmbDown)
		{			
			// Moving the camera back by the drift keeps the world point grabbed at the start under
			// the cursor.
			Vector3 diff = Camera.main.ScreenToWorldPoint(Input.mousePosition) - MouseStartPos;
			
			Camera.main.transform.position -= diff;
		}
	}
}
