/*
 * Relays step events to one slider handler. Each StepOnDo in Steps gets a StepOnDoListener that
 * replaces the step's DoThis with a callback carrying the step's array index, so MySlider.DoThis
 * learns which step was stepped on, not which player stepped.
 */
using System.Collections.Generic;
using UnityEngine;

public class StepOnDoListener
{
    IntDel Callback;
    int myindex;

    public StepOnDoListener(IntDel intdel, int index, StepOnDo stepondo)
    {
        Callback = intdel;
        myindex = index;
        // Assigning rather than adding means a step reports only to the last listener built for
        // it.
        stepondo.DoThis = new IntDel(StepOnDoCallsThis);
    }

    /// <summary>
    /// The player number from the step is dropped, and only the stored index is passed on.
    /// </summary>
    public void StepOnDoCallsThis(int playernum)
    {
        Callback(myindex);
    }
}

public class MySlider : MonoBehaviour
{
    public IntDel DoThis;
    public StepOnDo[] Steps;
    public List<StepOnDoListener> Listeners = new List<StepOnDoListener>();

    void Start()
    {
        for (int i = 0; i < Steps.Length; i++)
        {
            Listeners.Add(new StepOnDoListener(new IntDel(SteppedOn), i, Steps[i]));
        }
    }

    void SteppedOn(int index)
    {
        DoThis(index);
    }
}
