using UnityEngine;

public class SlowMo : MonoBehaviour
{
    public float TimeScale = 1f;

    // Update is called once per frame
    void Update()
    {
        // The time scale is reapplied every frame, so it overrides any other script that changes
        // it while this is active.
        if(TimeScale != Time.timeScale)
        {
            Time.timeScale = TimeScale;
        }
    }
}
