/*
 * Visual test for the first joystick: one transform follows the raw stick axes, and the other
 * follows the same input after Tools.MapSquareToCircle.
 */
using Rewired;
using UnityEngine;

public class GamePadSquareToCircleTest : MonoBehaviour
{
    public Transform Rawinput;
    public Transform Processed;
    void Update()
    {
        float x = ReInput.controllers.Joysticks[0].GetAxis(0);
        float y = ReInput.controllers.Joysticks[0].GetAxis(1);

        Rawinput.position = new Vector3(x, y, Rawinput.position.z);


        Vector2 circleindex = Tools.MapSquareToCircle(x, y);

        Processed.position = new Vector3(circleindex.x,circleindex.y,Processed.position.z);
    }
}
