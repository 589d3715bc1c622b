/*
 * Fits the map camera's viewport to this UI rectangle. It turns the rectangle's world corners into
 * fractions of the canvas size and passes them, with the width-to-height ratio, to MapCamera. This
 * happens once at Start and again whenever the transform reports a change.
 */
using UnityEngine;

public class MapDisplayArea : MonoBehaviour
{

    // static
    public static MapDisplayArea Instance;

    public Canvas canvas;

    void Start()
    {
        // Instance is set in Start, not Awake, so it reads null to anything that looks earlier.
        Instance = this;
        SetMapCamRect();
    }

    public void SetMapCamRect()
    {
        MapCamera.Instance.SetMapCamViewPort(GetRect(), GetAspect());
    }

    float GetAspect()
    {
        // A zero height gives an infinite or NaN float, not an exception.
        return this.GetComponent<RectTransform>().rect.width / this.GetComponent<RectTransform>().rect.height;
    }

    void Update()
    {
        if (this.transform.hasChanged)
        {
            // Cleared here so the viewport is pushed once per change rather than every frame.
            this.transform.hasChanged = false;
            SetMapCamRect();
        }
    }

    public Rect GetRect()
    {
        Vector3[] squareCorners = new Vector3[4];
        this.GetComponent<RectTransform>().GetWorldCorners(squareCorners);

        // Corner 0 is bottom-left and corner 2 is top-right. Dividing by canvas width times scale
        // gives a 0..1 fraction, so x 960 on a 1920-wide canvas at scale 1 gives 0.5.
        Vector2 bottomleftCorner = new Vector2(squareCorners[0].x / (canvas.transform.GetComponent<RectTransform>().rect.width * canvas.transform.localScale.x),
                                               squareCorners[0].y / (canvas.transform.GetComponent<RectTransform>().rect.height * canvas.transform.localScale.y));

        Vector2 topRightCorner = new Vector2(squareCorners[2].x / (canvas.transform.GetComponent<RectTransform>().rect.width * canvas.transform.localScale.x),
                                             squareCorners[2].y / (canvas.transform.GetComponent<RectTransform>().rect.height * canvas.transform.localScale.y));

        return new Rect(bottomleftCorner, topRightCorner - bottomleftCorner);
    }
}
