/*
 * While any key is held, it starts the tutorial: the conventional one through GM, or the menu
 * tutorial in the new demo build.
 */
using UnityEngine;

public class DemoMode : MonoBehaviour {
    void Update()
    {
        if (Input.anyKey)
        {
            if (!Constants.NewDemoBuild)
            {
                Refs.Ref.GM.StartConTute();
            }
            else
            {
                MenuDelegates.Tutorial();
            }
        }
    }
}
