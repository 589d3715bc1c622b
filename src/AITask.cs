/*
 * Forms a task tree in which each node runs one child at a time from its queue. Update calls
 * Activate once, on the first Update, and then forwards to the current child. A finished child
 * calls ChildDone on its parent, which moves to the next queued child or finishes the parent. A
 * root node with no parent reports to the controller through AllTasksDone.
 */
using System.Collections.Generic;
using UnityEngine;

public class AITask
{
    protected AIController Controller;
    protected AITask Parent;
    protected List<AITask> SequenceOfTasks = new List<AITask>(); 
    public AITask CurrentTask;
    public bool InDefense;

    private bool done;
    private bool activated;

    public AITask(AIController controller, AITask parent)
    {
        Controller = controller;
        Parent = parent;
    }

    /// <summary>
    /// The first task added becomes current at once and later ones wait in order. Because Activate
    /// runs inside Update before the forward, children added there start in that same frame.
    /// </summary>
    public void AddTask(AITask task)
    {
        if (CurrentTask == null)
        {
            CurrentTask = task;
        }
        else
        {
            SequenceOfTasks.Add(task);
        }
    }

    public virtual void Update()
    {
        if(!activated)
        {
            Activate();
            activated = true;
        }
        
        if (CurrentTask != null)  
        {
            CurrentTask.Update();
        }

    }

    protected virtual void Activate()
    {
       
    }



    public virtual void ImDone(bool succeeded)
    {
        // The done flag makes repeated calls harmless, so a node reports to its parent or
        // controller only once.
        if (done)
        {
            return;
        }


        done = true;
        if (Parent != null)
        {
            Parent.ChildDone(succeeded);
        }
        else
        {
            Controller.AllTasksDone();
        }

    }

    public  virtual void ChildDone(bool succeeded)
    {
        if (!succeeded)
        {
            ImDone(false);
        }
        CurrentTask = null;
       // When no queued child is left, the node reports success upward; otherwise the oldest
       // queued child becomes current.
       if(SequenceOfTasks.Count < 1)
        {
            ImDone(true);
        }
        else
        {
            CurrentTask = SequenceOfTasks[0];
            SequenceOfTasks.RemoveAt(0);
        }
    }

}
