/*
 * Makes the player hold a block of the given type. It finishes at once if the player already holds
 * one. Otherwise it first sells whatever the player is holding, then buys the wanted type.
 */
using UnityEngine;
 
public class AITaskAcquireThisBlock : AITask
{
    private Things whattoget;
    public AITaskAcquireThisBlock(AIController controller, AITask parent, Things whattoget) : base(controller, parent)
    {
        this.whattoget = whattoget;
    }

    protected override void Activate()
    {
        if (Controller._Player._Build.WhatAreYeHoldin( ) == whattoget)
        {
            ImDone(true);
            return;
        }

        if (Controller._Player._Build.AreYeHoldin())
        {
            AddTask(new AITaskMoveAndSell(Controller, this));
        }

        AddTask(new AITaskMoveAndBuy(Controller,this, whattoget));
    }

   
      
   
}
