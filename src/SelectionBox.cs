/*
 * Drag-select for the Select tool. A press records the start cell, holding updates the end cell
 * and shows the box once the two differ, and release selects every element in the covered cells.
 * Moving elements or switching tools cancels the drag.
 */
using UnityEngine;

public class SelectionBox : MonoBehaviour
{
	public Transform SelectionBoxGFX;

	bool selecting;

	Coord startpos;

	Coord currentpos;
    
	public void LMBDown (MapEditorToolMode currentTool)
	{
		if(MapEditorSceneManager.Instance.MovingStuff || currentTool != MapEditorToolMode.Select)
		{
			Cancel();
			return;
		}

		selecting = true;
		startpos = GetMousePosAsCoord();
	}

	public void LMBIsDown (MapEditorToolMode currentTool)
	{
		if(MapEditorSceneManager.Instance.MovingStuff || !selecting || currentTool != MapEditorToolMode.Select)
		{
			Cancel();
			return;
		}

		currentpos = GetMousePosAsCoord();

		// A zero-distance drag hides the box, and a plain click is left to the normal click
		// handling.
		if(CoordTools.ManhattanDistance(startpos, currentpos) > 0)
		{
			ShowBox();
		}
		else
		{
			HideBox();
		}
	}

	void ShowBox()
	{
		SelectionBoxGFX.gameObject.SetActive(true);

		CoordRect.BoundsFromMany(new Coord[]{startpos, currentpos}).SetTransFormToThis(SelectionBoxGFX);
	}

	void HideBox()
	{
		SelectionBoxGFX.gameObject.SetActive(false);
	}

	public void LMBIsUp ()
	{
		if(!selecting)
		{
			return;
		}

		if(CoordTools.ManhattanDistance(startpos, currentpos) > 0)
		{
			DoTheSelect();
		}

		Cancel();
	}

	void Cancel()
	{
		HideBox();

		selecting = false;
	}

	void DoTheSelect()
	{
		CoordRect rect = CoordRect.BoundsFromMany(new Coord[]{startpos, currentpos});

		foreach(Coord c in rect.ListAllCoords())
		{
			// Each cell is clicked from z -10 with shift and box mode set, so the selection
			// accumulates and nothing is toggled off.
			MapMakinMouseControls.Instance.LeftClickHere(c.ToVec3(-10), true, true);
		}

		MapEditorSceneManager.ShowAllSelectedHandles();
	}
    
    Coord GetMousePosAsCoord()
    {
        return new Coord(Camera.main.ScreenToWorldPoint(Input.mousePosition));
    }
}
