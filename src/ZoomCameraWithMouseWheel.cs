/*
 * Zooms the main orthographic camera with the minus/equals keys or the scroll wheel.
 */
using UnityEngine;

public class ZoomCameraWithMouseWheel : MonoBehaviour
{
    const float MinCamSize = 3;
    const float MaxCamSize = 35;

    const float ZoomSensitivity = 6;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Minus))
        {
            ZoomCam(1);
        }
        else if (Input.GetKeyDown(KeyCode.Equals))
        {
            ZoomCam(-1);
        }
        else
        {
            // Runs every frame; with no scroll the axis is 0 and the size stays unchanged.
            ZoomCam(-Input.GetAxis("Mouse ScrollWheel") * ZoomSensitivity);
        }
    }

    void ZoomCam(float changeamount)
    {
        // Clamping keeps the size within 3–35.
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize + changeamount, MinCamSize, MaxCamSize);
    }


}
