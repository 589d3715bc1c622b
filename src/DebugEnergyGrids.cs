/*
 * Debug view of energy grids: holding Left Shift and pressing 0, 1 or 2 clears the old markers and
 * spawns one marker per block of each energy grid that team owns, each marker labelled with the
 * team and the grid's place in the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugEnergyGrids : MonoBehaviour
{
    List<GameObject> DebugBlocks = new List<GameObject>();
    public GameObject DebugBlock;

    private void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Alpha0))
        {
            ButtonPressed(0);
        }

        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Alpha1))
        {
            ButtonPressed(1);
        }

        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Alpha2))
        {
            ButtonPressed(2);
        }
    }

    public void ButtonPressed(int team)
    {
        foreach (GameObject item in DebugBlocks)
        {
            Destroy(item);
        }

        DebugBlocks.Clear();

        // Counts grids, so blocks of the first grid are labelled 0, those of the second 1, and so
        // on.
        int rem = 0;

        foreach (EnergyGrid item in ArenaRefs.Instance.TinfraMan.EnergyGrids[team].TheGrids)
        {
            foreach (Block block in item.Elements.Values)
            {
                GameObject newthing = Instantiate(DebugBlock);
                DebugBlocks.Add(newthing);
                newthing.GetComponent<EgridDebugBlock>().Init(block, team, rem);
            }
            rem++;
        }

        

    }

}
