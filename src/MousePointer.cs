/*
 * Each frame, moves this object to the mouse position, given in screen pixels.
 */
using UnityEngine;
using UnityEngine.UI;

public class MousePointer : MonoBehaviour
{
	void Update ()
    {
        this.transform.position = Input.mousePosition;
	}
}
