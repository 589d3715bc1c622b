/*
 * Hides the mouse cursor when it starts; this class never shows it again.
 */
using UnityEngine;

public class NoMouseCursor : MonoBehaviour
{
	void Start ()
    {
        Cursor.visible = false;
	}
}
