/*
 * Compares a reference screen height of 2.5 inches with the device's physical height, giving a
 * ratio for scaling touch distances on Android.
 */
using UnityEngine;

public class DPIManager : MonoBehaviour {

    const float MyScreensHeightInInches = 2.5f;
    float ThisPhonesHeightInInches = MyScreensHeightInInches;

    public static float TouchDistanceRatio { get;private set; }

    public void Start()
    {
        // The ratio stays 1 off Android or when the DPI is 0 or less, or above 2000.
        TouchDistanceRatio = 1;

        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        if (DisplayMetricsAndroid.YDPI <= 0 || DisplayMetricsAndroid.YDPI > 2000)
        {
            return;
        }

        // Worked example: 1920 pixels at 480 dpi gives 4 inches, so the ratio is 2.5 / 4 = 0.625.
        ThisPhonesHeightInInches = DisplayMetricsAndroid.HeightPixels / DisplayMetricsAndroid.YDPI;
        TouchDistanceRatio = MyScreensHeightInInches / ThisPhonesHeightInInches;

        VisDebug.SetTxt("height inches: " + ThisPhonesHeightInInches);
        VisDebug.AppendTxt("Touch Ratio: " + TouchDistanceRatio);
    }
}
