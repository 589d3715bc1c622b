/*
 * Visual test for the first joystick: snaps the stick direction to one of eight angles with
 * Tools.SnapVecToAngle, shows the angle as text and places a marker at the unit vector for that
 * angle.
 */
using Rewired;
using UnityEngine;

public class SnapAngleTest : MonoBehaviour
{
    public Transform Rawinput;
    public Transform Processed;

    float[] FourAngles = new float[] { 0, 90, 180, -90, -180 };
    float[] EightAngles = new float[] { 0, 45, 90, 135, 180, -45, -90, -135, -180 };

    void Update()
    {
        float x = ReInput.controllers.Joysticks[0].GetAxis(0);
        float y = ReInput.controllers.Joysticks[0].GetAxis(1);

        Rawinput.position = new Vector3(x, y, Rawinput.position.z);

        // Snaps from the raw marker's position, so the stick values are read back from the
        // transform.
        float angle = Tools.SnapVecToAngle(Rawinput.position, EightAngles);


        VisDebug.SetTxt(angle.ToString());

        Vector2 circleindex = Tools.NormalVectorFromAngle(angle);

        Processed.position = new Vector3(circleindex.x, circleindex.y, Processed.position.z);
    }
}
