/*
 * Registers a map editor control scheme for menu input and moves the main camera by the coord
 * offset of each direction that the scheme reports.
 */
using UnityEngine;

public class MoveCameraWithKeys : MonoBehaviour
{
    void Start ()
    {
        InputManager.MenuControlScheme = new MapEditorControlScheme(null, this);
        
        InputManager.SetControllingWhat(ControllingWhat.Menu);
    }

	public void InputRecieved (Direction dir)
	{
        Camera.main.transform.position += DirectionTools.DirToCoord(dir).ToVec3(0);
	}
}
