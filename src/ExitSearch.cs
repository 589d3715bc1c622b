/*
 * Leaves the arena scene when its step trigger fires, ignoring the int passed in.
 */
using UnityEngine;

public class ExitSearch : MonoBehaviour
{
    public StepOnDo _StepOnDo;

    private void Awake()
    {
        _StepOnDo.DoThis = new IntDel(SteppedOn);
    }

    public void SteppedOn(int nuthin)
    {
        ArenaRefs.Instance._ArenaExiter.ExitScene();
    }
}
