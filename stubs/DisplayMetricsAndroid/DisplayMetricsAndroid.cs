// Stand-in for the Android display-metrics plug-in: this machine is no Android device, so it
// reports the stand-in screen's size and density.
using UnityEngine;

public static class DisplayMetricsAndroid
{
    public static float YDPI
    {
        get { return Screen.dpi; }
    }

    public static int HeightPixels
    {
        get { return Screen.height; }
    }
}
