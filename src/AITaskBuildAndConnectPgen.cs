/*
 * Places a Pgen at the site, then builds walls until that site is connected.
 */
using UnityEngine;

public class AITaskBuildAndConnectPgen : AITask
{
    private Coord site;
    public AITaskBuildAndConnectPgen(AIController controller, AITask parent, Coord site) : base(controller, parent)
    {
        this.site = site;
    }

    protected override void Activate()
    {
        AddTask(new AITaskBuildThisBlockHere(Controller, this, site, Things.Pgen));
        AddTask(new AITaskConnect(Controller, this, site));
    }
}
