// Scene wiring of the controls room (not a game script): a tuning row of the panel shows the
// preference it was placed for, as the panel in the editor set it up.
using UnityEngine;

public class ControlTweakRow : MonoBehaviour
{
    public ControlPrefs Pref;

    void Start()
    {
        GetComponent<TweakControls>().Init(Pref);
    }
}
