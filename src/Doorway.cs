/*
 * On Awake, sets the sibling StepOnDo's action so that stepping on this doorway fires the linked
 * portal. The player number is ignored.
 */
using UnityEngine;

public class Doorway : MonoBehaviour {

    public Portal _Portal;

    public void Awake()
    {
        gameObject.GetComponent<StepOnDo>().DoThis = WhenSteppedOnFirePortal;
    }

    public void WhenSteppedOnFirePortal(int playernum)
    {
        _Portal.Go();
    }
}
