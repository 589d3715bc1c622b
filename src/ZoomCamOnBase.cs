/*
 * Zooms the main orthographic camera between its starting view, captured in Start, and the
 * BaseCamPos view at size 2.54, moving position and size linearly over zoomTime.
 */
using UnityEngine;
using System.Collections;

public class ZoomCamOnBase : MonoBehaviour {

    public static ZoomCamOnBase Instance;
    public Transform BaseCamPos;

    Vector3 origCamPos;
    float origCamSize;

    const float baseCamSize = 2.54f;
    public const float zoomTime = 0.7f;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        origCamPos = Camera.main.transform.position;
        origCamSize = Camera.main.orthographicSize;
    }

    public void ZoomOnBase()
    {
        StartCoroutine(LerpCam(baseCamSize, BaseCamPos.position));
    }
    
    public void ZoomNormal()
    {
        StartCoroutine(LerpCam(origCamSize, origCamPos));
    }

    IEnumerator LerpCam(float goalSize, Vector3 goalPosition)
    {
        goalPosition = Tools.ZofOther(goalPosition, origCamPos);
        
        // Each zoom starts from wherever the camera is now, so ZoomNormal after ZoomOnBase returns
        // from the base view.
        Vector3 currentpos = Camera.main.transform.position;
        float currentSize = Camera.main.orthographicSize;

        float elapsedTime = 0;

        while (elapsedTime < zoomTime)
        {
            Camera.main.transform.position = Tools.ZofOther(Vector3.Lerp(currentpos, goalPosition, elapsedTime / zoomTime), Camera.main.transform.position);

            // The fraction is elapsed time over 0.7; at 0.35 s with an original size of 5, the
            // size is 3.77, halfway to 2.54.
            Camera.main.orthographicSize = Mathf.Lerp(currentSize, goalSize, elapsedTime / zoomTime);
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // The loop stops before the fraction reaches 1, so the goal pose is set exactly here.
        Camera.main.transform.position = Tools.ZofOther(goalPosition, Camera.main.transform.position);
        Camera.main.orthographicSize = goalSize;
    }
}
