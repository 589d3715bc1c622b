/*
 * A single map camera exposed through the static Instance. Setting its viewport rect also enlarges
 * the orthographic size when the map is wider than the viewport area.
 */
using UnityEngine;

public class MapCamera : MonoBehaviour
{ 
    public static MapCamera Instance;

    public Camera Cam;

    private void Awake()
    {
        Instance = this;
    }

    public void SetMapCamViewPort(Rect rect, float mapAreaAspect)
    {
        Cam.rect = rect;

        LetterBoxToViewPort(mapAreaAspect);        
    }

    void LetterBoxToViewPort(float mapAreaAspect)
    {
        //cameraheight fits by default
        float camHeight = CameraManager.Instance.MapVisualBounds.height;
     
        float cambasedaspect = CameraManager.Instance.MapVisualBounds.width / camHeight;

        // Only a map wider than the area needs a change. Example: bounds 20 by 10 (aspect 2) in an
        // area of aspect 1 give size 5 times 2, which is 10, so the full width fits.
        if (cambasedaspect > mapAreaAspect)
        {
            Cam.orthographicSize = (camHeight / 2) * (cambasedaspect / mapAreaAspect);
        }     
    }
}
