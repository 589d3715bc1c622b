/*
 * Fits an orthographic camera to every point added through AddPoint. Their x and y values are kept
 * in two lists, and the minimum and maximum of each list form a rectangle. SetCameraToVolumeBounds
 * first pads short lists, then stores the rectangle in MapVisualBounds, which GetMapAspect reads
 * later. Clear starts a new set of points.
 */
using System.Collections.Generic;
using UnityEngine;

public class MinAndMax
{
    public float Min;
    public float Max;
    public float Diff
    {
        get
        {
            return Max - Min;
        }
    }
}

public class CameraManager : MonoBehaviour
{
    public static CameraManager Instance;
    public Rect MapVisualBounds;

    List<float> Xvalues = new List<float>();
    List<float> Yvalues = new List<float>();



    public void OnEnable()
    {
        Instance = this;
    }

    public void Clear()
    {
        Xvalues = new List<float>();
        Yvalues = new List<float>();
    }

    public void AddSomething()
    {
        //failsafe

        if (Xvalues.Count < 2)
        {
            // A list with fewer than two values is replaced outright, so a lone stored value is
            // dropped: one point at x=5 gives an x range of 1 to 2.
            Xvalues = new List<float> { 1, 2 };
        }

        if (Yvalues.Count < 2)
        {
            Yvalues = new List<float> { 1, 2 };
        }
    }

    public void SetCameraToVolumeBounds(Camera cam)
    {
        AddSomething();

        MapVisualBounds = GetCameraBounds();

        cam.transform.position = Tools.ZofOther(MapVisualBounds.center, cam.transform.position);

        // Orthographic size is half the visible height, so a rectangle 10 units tall gives size 5.
        cam.orthographicSize = MapVisualBounds.height / 2;

        new GameObject("___MIN___").transform.position = MapVisualBounds.min;
        new GameObject("___MAX___").transform.position = MapVisualBounds.max;

    }


   
    public void MakeSpaceBeneath()
    {
        Rect bounds = GetCameraBounds();
        // Adds a point SpectatorBoxHeight below the current lowest corner, so the next bounds
        // calculation moves the bottom edge down by that amount.
        AddPoint(bounds.min + new Vector2(0, -Constants.SpectatorBoxHeight));
    }



    public void AddPoint(Vector3 pos)
    {
        Xvalues.Add(pos.x);
        Yvalues.Add(pos.y);
    }



    public float GetMapAspect()
    {
        // Uses the rectangle from the last SetCameraToVolumeBounds call; width 20 and height 10
        // give 2.
        return MapVisualBounds.width / MapVisualBounds.height;
    }



    Rect GetCameraBounds()
    {
        MinAndMax candsX = getMinAndMax(Xvalues);
        MinAndMax candsY = getMinAndMax(Yvalues);

        return new Rect(candsX.Min, candsY.Min, candsX.Diff, candsY.Diff);
    }

    MinAndMax getMinAndMax(List<float> candidates)
    {
        MinAndMax minmax = new MinAndMax();
        // Starting from the extremes lets the first value replace both; values 3, 1 and 4 give Min
        // 1, Max 4 and Diff 3.
        minmax.Min = float.MaxValue;
        minmax.Max = float.MinValue;

        foreach (float f in candidates)
        {
            minmax.Min = Mathf.Min(minmax.Min, f);
            minmax.Max = Mathf.Max(minmax.Max, f);
        }

        return minmax;
    }
}
