/*
 * Makes a sprite act as a draggable handle for a map-maker element. On mouse down it tells the
 * parent that movement begins, records its start position and tints green. Each drag frame passes
 * the handle to the parent to move, and mouse up ends the movement and settles the handle's
 * position.
 */
using UnityEngine;

public class DragHandle : MonoBehaviour
{
    public SpriteRenderer Ren;
    public bool SnapToGrid = true;

    [System.NonSerialized]
    public MapMakerElement ParentElement;
    [System.NonSerialized]
    public Vector3 MouseDownPos;
    

    void OnMouseDown()
    {

        ParentElement.BeginMovement();
        MouseDownPos = transform.position;
        Ren.color = Color.green;
    }

    void OnMouseDrag()
    {
        ParentElement.HandleMoving(this);
    }

    

    void OnMouseUp()
    {
        Ren.color = new Color(0, 1, 0, notUsedAlpha);
        ParentElement.EndMovement();

        

        // Without snapping, the handle is put back onto its element: at local origin for a Base
        // element, otherwise at the element's world position, keeping its own z either way.
        if (!SnapToGrid)
        {
            if (ParentElement.WhatAmI == MapEditorToolMode.Base)
            {
                transform.localPosition = Vector3.zero.ZofOther(transform.position.z);
            }
            else
            {
                transform.position = ParentElement.transform.position.ZofOther(transform.position.z);
            }
            
        }
        else
        {
            // With snapping, the position is passed through a Coord and back, which puts it on
            // that grid coordinate at the same z.
            transform.position = new Coord(transform.position).ToVec3(transform.position.z);
        }
    }

    const float notUsedAlpha = 0.6f;
}
