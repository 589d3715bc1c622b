/*
 * Connects the block at a site by building walls along the shortest connection path found by
 * AIToolConnecter. Each square on the path is tinted gray and queued as a wall build. After each
 * wall, ChildDone checks the connection again, so the task can succeed before the queue empties.
 * Update fails the task as soon as the site no longer holds one of this player's blocks.
 */
using System.Collections.Generic;
using UnityEngine;

public class AITaskConnect : AITask
{
    private Coord site;

    public AITaskConnect(AIController controller, AITask parent, Coord site) : base(controller, parent)
    {
        this.site = site;
    }

    public AITaskConnect(AIController controller, AITask parent, EnergyGrid grid) : base(controller, parent)
    {
        // Takes the position of the first element the dictionary yields; an empty grid leaves site
        // at its default value.
        foreach (Block b in grid.Elements.Values)
        {
            site = b.Position;
            return;
        }
    }

    public override void Update()
    {
        base.Update();
        if(!Refs.Ref._SolidsGrid.IsOneOfMyBlocksHere(site, Controller.PlayerNum))
        {
            ImDone(false);
        }
    }

    public override void ChildDone(bool succeeded)
    {
        // Advancing the queue happens first, so if the last wall completes the connection, the
        // base class has already reported success and the done flag makes this second ImDone do
        // nothing.
        base.ChildDone(succeeded);
        if(AIToolConnecter.IsThisBlockConnected(site, Controller))
        {
            ImDone(true);
        }
    }

    protected override void Activate()
    {
        if (AIToolConnecter.IsThisBlockConnected(site, Controller))
        {
            ImDone(true);
        }
        else
        {
            List<Coord> walkhere = new AIToolConnecter().GetShortestConnectionPathToThis(Controller, site);
            // A null path means no connection can be found, and the task fails without building
            // anything.
            if (walkhere == null)
            {
                ImDone(false);
            }
            else
            {
                foreach (Coord c in walkhere)
                {
                    ConnectionVisualiserGrid.Instance.SetOne(c, Color.gray);
                    AddTask(new AITaskBuildThisBlockHere(Controller, this, c, Things.Wall));
                }
            }
        }
    }


}
