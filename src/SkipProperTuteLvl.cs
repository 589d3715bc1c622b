using UnityEngine;

public class SkipProperTuteLvl : MonoBehaviour
{
   
    // Update is called once per frame
    void Update()
    {
        // Shift+K skips to the next tutorial map.
        if(Input.GetKeyDown(KeyCode.K) && Input.GetKey(KeyCode.LeftShift))
        {
            ProperTutorialMan.NextTuteMap();
        }
    }
}
