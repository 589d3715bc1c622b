/*
 * Routes left and right mouse input for the map editor according to the current tool. Each frame
 * the left button goes first to SelectionBox and then to this class. With the Select tool, a press
 * selects or deselects the element under the cursor. Any other tool places a new element on every
 * frame the button is held, as long as the cursor is over an allowed target. The right button
 * returns to the Select tool and clears all selection. Instance is set in Awake and read by
 * SelectionBox.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MapMakinMouseControls : MonoBehaviour
{
    public SelectionBox SelectionBox;


    public static MapMakinMouseControls Instance;
    
	public MapEditorToolMode CurrentTool;

	void Awake ()
	{
		Instance = this;
	}

	public static void SetCurrentToolFromIcon(MapEditorToolMode tool)
	{
		Instance.CurrentTool = tool;
	}

    void Update ()
    {
		if(Input.GetMouseButtonDown(0))
        {
   			// On the press frame GetMouseButton is also true, so SelectionBox gets both calls in
   			// the same frame.
   			SelectionBox.LMBDown(CurrentTool);

            LMBDown();
        }
        
        if(Input.GetMouseButton(0))
        {
   			SelectionBox.LMBIsDown(CurrentTool);

            LMBIsDown();
        }

        if(Input.GetMouseButtonUp(0))
        {
            SelectionBox.LMBIsUp();
        }

        if(Input.GetMouseButtonDown(1))
        {
            RMBDown();
        }
    }

    void LMBDown()
    {
        if(CurrentTool != MapEditorToolMode.Select)
        {
            return;
        }

		// Clicks over UI are ignored.
		if(EventSystem.current.IsPointerOverGameObject())
		{
			return;
		}
        
        LeftClickHere(Camera.main.ScreenToWorldPoint(Input.mousePosition), Input.GetKey(KeyCode.LeftShift), false);
    }

    /// <summary>
    /// Raycasts along +z from pos and acts on the first MapMakerElement hit. Without shift,
    /// clicking the background grid clears the selection. In box mode shift is passed as true, so
    /// each cell adds to the selection and an already selected element is selected again rather
    /// than toggled off.
    /// </summary>
    public void LeftClickHere(Vector3 pos, bool leftShiftDown, bool box)
    {
        RaycastHit hit;
        
        if(Physics.Raycast(pos, Vector3.forward, out hit))
        {
            MapMakerElement touched = hit.collider.GetComponent<MapMakerElement>();

            if(touched == null)
            {
                return;
            }

            if(!leftShiftDown && !box && touched.WhatAmI == MapEditorToolMode.BGGrid)
            {
				MapEditorSceneManager.DeSelectAllElements();

                return;
            }

            if(!leftShiftDown)
            {
				MapEditorSceneManager.DeSelectAllElements();
            }

            if(touched.WhatAmI != MapEditorToolMode.BGGrid)
            {
                // A plain click on a selected element toggles it off.
                if(!box && touched.Selected)
                {
                    touched.DeSelect();

                    return;
                }
                
                touched.Select(box);
            }
        }
    }

    void LMBIsDown()
    {       
		if(CurrentTool == MapEditorToolMode.Select)
		{
			return;
		}

		if(EventSystem.current.IsPointerOverGameObject())
		{
			return;
		}

        RaycastHit hit;

		if(Physics.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector3.forward, out hit))
		{
            MapMakerElement touched = hit.collider.GetComponent<MapMakerElement>();

			if(touched == null)
			{
				return;
			}

			MapEditorToolMode tome = touched.WhatAmI;

			MapEditorToolMode currentTool = CurrentTool;

            // When copying, the placement rules below use the copied element's type.
            if(CurrentTool == MapEditorToolMode.Copy)
            {
				currentTool = MapMakerCopyElement.Instance.WhatisCopy;
            }

			// Power nodes and exclusion zones cannot be placed onto a power node, volumes cannot
			// be placed onto a volume, and volumes and exclusion zones cannot be placed onto an
			// exclusion zone. A target of any type other than grid, volume, power node or
			// exclusion zone also blocks placement.
			if(tome == MapEditorToolMode.PowerNode && currentTool == MapEditorToolMode.PowerNode)
			{
				return;
			}

			if(tome == MapEditorToolMode.PowerNode && currentTool == MapEditorToolMode.ExclusionZone)
			{
				return;
			}

            if(tome == MapEditorToolMode.Volume && currentTool == MapEditorToolMode.Volume)
            {
                return;
            }

			if(tome == MapEditorToolMode.ExclusionZone && currentTool == MapEditorToolMode.Volume)
			{
				return;
			}

			if(tome == MapEditorToolMode.ExclusionZone && currentTool == MapEditorToolMode.ExclusionZone)
			{
				return;
			}

			if(tome != MapEditorToolMode.BGGrid && tome != MapEditorToolMode.Volume && tome != MapEditorToolMode.PowerNode && tome != MapEditorToolMode.ExclusionZone)
			{
				return;
			}

            if(CurrentTool == MapEditorToolMode.Copy)
            {
                // Copies are flagged so that their Start keeps copied values such as the team.
                CreateThis(MapMakerCopyElement.Instance.CopyThisOne).GetComponentInChildren<MapMakerElement>().ImACopy = true;

            }
            else
            {
                CreateThis(Refs.Ref._Prefabs.GetMapEditorElement(CurrentTool));
            }
		}
    }
    
    GameObject CreateThis(GameObject original)
    {
        // New elements are placed at the mouse position snapped through Coord, at z 0.
        return Instantiate(original, new Coord(Camera.main.ScreenToWorldPoint(Input.mousePosition)).ToVec3(0), Quaternion.identity);
    }

    void RMBDown()
    {
        CurrentTool = MapEditorToolMode.Select;

		MapEditorSceneManager.DeSelectAllIcons();

		MapEditorSceneManager.DeSelectAllElements();
    }
}
