/*
 * Makes sure the site holds a block of the given type. An occupied site succeeds only if it
 * already holds that type and otherwise fails without building. An empty site gets an acquire step
 * followed by a move-and-place step.
 */
using UnityEngine;


public class AITaskBuildThisBlockHere : AITask
{
    private Coord site;
    private Things ting;
    private bool defenseblock;

    public AITaskBuildThisBlockHere(AIController controller, AITask parent, Coord site, Things ting, bool defenseblock = false) : base(controller, parent)
    {
        this.defenseblock = defenseblock;
        this.site = site;
        this.ting = ting;
    }

    public override void ImDone(bool succeeded)
    {
        // The defense flag goes on only after a successful build, and only if one of this player's
        // blocks is found at the site.
        if(defenseblock && succeeded)
        {
            Block b = Refs.Ref._SolidsGrid.GetMyBlockHere(site, Controller.PlayerNum);
            if(b != null)
            {
                b.DefenseBlock = true;
            }
        }

        base.ImDone(succeeded);
    }

    protected override void Activate()
    {
        if (Refs.Ref._SolidsGrid.IsAnyBlockHere(site))
        {
            // The lookup is filtered by player number, so a null result, or a block of another
            // type, ends the task as failed.
            Block b = Refs.Ref._SolidsGrid.GetThingHere(site, Controller.PlayerNum);
            if (b != null && b.WhatAmI == ting)
            {
                ImDone(true);
            }
            else ImDone(false);
        }
        else
        {
            AddTask(new AITaskAcquireThisBlock(Controller, this, ting));
            AddTask(new AITaskMoveAndPlace(Controller, this, site));
        }
    }

   
}
