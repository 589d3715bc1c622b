/*
 * Steps the player toward a destination one square at a time. Each step is paced by MovementTime
 * and waits until the previous move has ended. Every step recomputes an A* path using the
 * controller's PathFinder neighbours and sends only the first move of that path as input. The task
 * fails if the destination is blocked, the player has been idle too long, or no path reaches the
 * destination.
 */
using System.Collections.Generic;
using UnityEngine;

public class AITaskMove : AITask
{
    private Coord destination;
    private float timeTillMove;
    private bool StopOneShy;

    public AITaskMove(AIController controller, AITask parent, Coord destpos, bool stopOneShy) : base(controller, parent)
    {
        destination = destpos;
        StopOneShy = stopOneShy;
    }

    public override void Update()
    {

        // timeTillMove starts at 0, so the first step is sent on the first Update in which the
        // player is not already moving.
        timeTillMove -= Time.deltaTime;
        if (timeTillMove <= 0f && !Controller._Player._Move.Moving)
        {
            Move();
            timeTillMove = Controller.MovementTime;
        }
    }


    private void Move()
    {
        if(StopOneShy)
        {
            // With StopOneShy, a Manhattan distance below 2 counts as arrival, so the player stops
            // next to a square it means to face or place on.
            if ((Controller._Player._Block.Position - destination).ManhattanDist() < 2)
            {
                ImDone(true);
                return;
            }
        }

        if (Controller._Player._Block.Position == destination)
        {
            ImDone(true);
            return;
        }

       

        // The blocked-destination check is skipped for StopOneShy moves, whose target square may
        // legitimately be occupied.
        if (!StopOneShy && !Controller.IsThisSquareFreeOfSolids(destination))
        {
            ImDone(false);
            return;
        }

        if(Controller._Player._Move.haventMovedTime > Constants.AIMaxIdleTimeWhenMoving)
        {
            ImDone(false);
            // The idle timer is reset after failing, so the next move task starts with a fresh
            // allowance.
            Controller._Player._Move.haventMovedTime = 0;
            return;
        }

        List<Coord> nextmoveAstar = AStarSearch.GetPathFromTo(Controller._Player._Block.Position, destination, Controller._PathFinder.GetNeighbours, AStarSearch.ManhattanHeuristic);
        // A path that ends anywhere other than the destination counts as failure.
        if (nextmoveAstar == null || nextmoveAstar[nextmoveAstar.Count - 1] != destination)
        {
            ImDone(false);
            return;
        }

        // Element 1 of the path is used as the next square, and only its direction is sent as
        // input.
        Controller._Player._ControlScheme.AxisOne(Controller.GetDirectionToHere(nextmoveAstar[1]));
        return;
      

    }

 

}
