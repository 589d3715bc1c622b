/*
 * Walks the player to a free home square in column 14 on the right side or column 2 on the left.
 * It tries rows outward from the middle: 5, 6, 4, 7 and so on down to 0. A square counts as free
 * only if it holds no solid and no beam. If every row is taken, the task fails.
 */
using UnityEngine;

public class AITaskIdle : AITask
{
    private int homespotsXcoordRight = 14;
    private int homespotsXcoordLeft = 2;

    
    private int[] homespotsYcoords = new int[] { 5, 6, 4, 7, 3, 8, 2, 9, 1, 10, 0 };

    public AITaskIdle(AIController controller, AITask parent): base(controller, parent)
    {
    }

    protected override void Activate()
    {
        
            int x = homespotsXcoordRight;
            if (Controller._Player.Pinfo.LeftOrRight == LeftRight.Left)
            {
                x = homespotsXcoordLeft;
            }
            foreach(int i in homespotsYcoords)
            {
                Coord c = new Coord(x, i);
                if (!Refs.Ref._SolidsGrid.IsSomethingHere(c) &&!LazerGrid.Instance.IsAnyBeamHere(c))
                {
                    AddTask(new AITaskMove(Controller, this, c, false));
                    return;
                }
            } 

            ImDone(false);
        
    }

     
    
}
