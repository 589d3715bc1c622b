/*
 * Lets a controller button end the tutorial by quitting through MenuDelegates.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using Rewired;

public class SkipTutorial : MonoBehaviour {

    void Start()
    {
        if (Refs.Ref.GM._Match == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        // The object stays on only when the match is a proper tutorial and both demo-build flags
        // are set.
        if ( (!Refs.Ref.GM._Match.ProperTutorial) || (!Constants.DemoBuild) || (!Constants.NewDemoBuild))
        {
            this.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Update runs only while the object is active, so hiding it in Start also turns this check
        // off.
        foreach (var _CONTROLLER in ReInput.controllers.Joysticks)
        {
            // Needs at least 8 buttons so that index 7 exists; the first joystick that just
            // pressed it triggers one skip per frame.
            if (_CONTROLLER.Buttons.Count - 1 >= 7 && _CONTROLLER.Buttons[7].justPressed)
            {
                DoSkipTutorial();
                return;
            }
        }
    }

    void DoSkipTutorial()
    {
        MenuDelegates.Quit();
    }
}
