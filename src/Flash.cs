/*
 * Blinks a sprite for single frames, with the gap between blinks moving linearly from
 * StartInterval to EndInterval over TotalTime and staying at EndInterval afterwards.
 */
using UnityEngine;

public class Flash : MonoBehaviour
{
    public SpriteRenderer Spren;
    public float TotalTime;
    /// <summary>
    /// interval between flashes in seconds
    /// </summary>
    public float StartInterval;
    public float EndInterval;

    float elapsedTime;
    float flashinterval;

    bool onlastframe;
    float timeSinceFlashed;

    void Update()
    {
        elapsedTime += Time.deltaTime;
        flashinterval = Mathf.Lerp(StartInterval, EndInterval, elapsedTime / TotalTime);
        Flasher();
    }

    void Flasher()
    {
        timeSinceFlashed += Time.deltaTime;

        // A blink lasts exactly one frame: the frame after FlashNow hides the sprite again.
        if(onlastframe){
            DontFlashNow();
            return;
        }

        // With an interval of 0.5 s the sprite is lit for one frame roughly every half second; the
        // timer keeps counting through that lit frame.
        if (timeSinceFlashed > flashinterval)
        {
            FlashNow();
        }
        else
        {
            DontFlashNow();
        }
    }

    void FlashNow()
    {
        timeSinceFlashed = 0;
        Spren.enabled = true;
        onlastframe = true;
    }

    void DontFlashNow()
    {
        onlastframe = false;
        Spren.enabled = false;
    }
}
