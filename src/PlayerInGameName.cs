/*
 * Shows a player's name in the player's highlight colour, cut to 16 characters. It scales the
 * label with the main camera's orthographic size, so zooming out does not shrink it on screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInGameName : MonoBehaviour
{
    public Text Name;
    const int MaxNameLength = 16;
    Vector3 startingScale;
    float lastcamsize = Constants.DefaultCameraSize;

    void Start()
    {
        startingScale = transform.localScale;
    }

    public void Init(Player playa)
    {
        if(Name == null)
        {
            return;
        }

        if (playa == null)
        {
            return;
        }

        if (playa.Pinfo == null)
        {
            return;
        }

        if (playa.Pinfo.Name == null)
        {
            return;
        }

        // A 20-character name shows only its first 16 characters.
        Name.text = playa.Pinfo.Name.Length > MaxNameLength ? playa.Pinfo.Name.Substring(0, MaxNameLength) : playa.Pinfo.Name;
        Name.color = playa.Colour.HighLightColour;
    }

    void Update()
    {
        // Rescales only when the size changes. A camera size double the default doubles the
        // starting scale.
        if (Camera.main.orthographicSize == lastcamsize)
        {
            return;
        }
        transform.localScale = startingScale * (Camera.main.orthographicSize / Constants.DefaultCameraSize);
        lastcamsize = Camera.main.orthographicSize;
    }
}
