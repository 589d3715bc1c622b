/*
 * Exposes the inspector-assigned camera through a static Instance set in Awake.
 */
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static UICamera Instance;
    public Camera Cam;

    private void Awake()
    {
        Instance = this;
    }
}
