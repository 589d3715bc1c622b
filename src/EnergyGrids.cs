/*
 * Keeps the list of energy grids, runs each grid's energy contracts on a repeating timer, and
 * rebuilds grids as blocks are added or removed. Adding a block joins it to every grid it can
 * connect to and merges those grids into one, or starts a new grid if it connects to none.
 * Removing a block drops it from each grid, then re-adds the remaining blocks one by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnergyGrids : MonoBehaviour
{

    public List<EnergyGrid> TheGrids = new List<EnergyGrid>();

    public int GetNetEFlow(bool bank)
    {
        int tot = 0;
        foreach (EnergyGrid e in TheGrids){
            // With bank set, only grids that hold a bank block count: grids making 5 (banked) and
            // 3 give 5 with bank set, or 8 without it.
            if(!bank || e.Connected)
            tot += e.GetNetEProduction();
        }
        return tot;
    }

    void Start()
    {
        StartCoroutine(CycleEnergyGrids());
    }
    IEnumerator CycleEnergyGrids()
    {
        while (true) {
            foreach (EnergyGrid e in TheGrids) {
                e.EstablishEnergyContracts();
            }
            yield return new WaitForSeconds(Constants.EnergyGridCycleInterval);
        }
    }


    #region add_remove blocks

    public void AddToGrids(Block block)
    {
        if(block == null || block.Energon == null)
            return;

        List<EnergyGrid> Connectedtojoinon = new List<EnergyGrid>();
        
        int counter = 0;
        foreach (EnergyGrid e in TheGrids) {
            if (e.ConnectNewItem(block)) {
                Connectedtojoinon.Add(e);
                counter += 1;
            }
        }

        if (counter < 1) {
            TheGrids.Add(new EnergyGrid(block));
        }

        // A block that bridges several grids joins them: all are merged into the first and dropped
        // from the list, so the block ends up in one grid.
        if (Connectedtojoinon.Count>1) {
            for (int i = Connectedtojoinon.Count-1; i > 0; i--) {
                Connectedtojoinon[0].MergeIntoMe(Connectedtojoinon[i]);
                TheGrids.Remove(Connectedtojoinon[i]);
            }
        }
        block.Energon.Startup(block);
    }

    public void RemoveFromGrids(Block block)
    {
        block.Energon.Stop();
        for (int i = TheGrids.Count-1; i > -1; i--) {            
            TheGrids[i].Remove(block);
            if(TheGrids[i].Elements.Count < 1) {                
                TheGrids.Remove(TheGrids[i]);
            } else {
                ReDoGrid(TheGrids[i]);
            }
        }
    }

    void ReDoGrid(EnergyGrid grid)
    {
        EnergyGrid newgrid = grid;
        TheGrids.Remove(grid);

        foreach (Block b in newgrid.Elements.Values) {
            AddToGrids(b);
        }
    }
    #endregion
}
