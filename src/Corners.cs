/*
 * Adds the world position of each listed corner transform as a point to CameraManager, and does
 * nothing if no CameraManager instance exists.
 */
using UnityEngine;

public class Corners : MonoBehaviour {

    public Transform[] TheCorners;

    public void AddCornersToCamManager()
    {
        if (CameraManager.Instance == null)
        {
            return;
        }
        foreach (Transform child in TheCorners)
        {
            CameraManager.Instance.AddPoint(child.position);
        }
    }

}
