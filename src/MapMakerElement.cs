using UnityEngine;

/// <summary>
/// A piece of the map editor: it can be selected, dragged by its handles and edited in the info
/// box. The piece's root is its transform's parent where it has one.
/// </summary>
public class MapMakerElement : MonoBehaviour
{
    [System.NonSerialized]
    public bool ImACopy;
    public MapEditorToolMode WhatAmI;
    [System.NonSerialized]
    public bool Selected;
    public DragHandle TranslateHandle;

    Vector3 moveStart;

    /// <summary>
    /// The piece's root: the parent that holds it and its handles, where there is one.
    /// </summary>
    public Transform Root
    {
        get { return transform.parent != null && transform.parent.GetComponent<LobbyMapParent>() == null ? transform.parent : transform; }
    }

    protected virtual void Start()
    {
        if (TranslateHandle != null)
        {
            TranslateHandle.ParentElement = this;
        }
        ShowHandles(false);
    }

    public void ShowHandles(bool show)
    {
        foreach (DragHandle handle in Root.GetComponentsInChildren<DragHandle>(true))
        {
            handle.gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Starts a drag of every selected piece, this one among them.
    /// </summary>
    public void BeginMovement()
    {
        if (!Selected)
        {
            MapEditorSceneManager.DeSelectAllElements();
            Select(false);
        }
        MapEditorSceneManager.Instance.MovingStuff = true;
        foreach (MapMakerElement e in MapEditorSceneManager.SelectedElements())
        {
            e.BeginMovementOthers();
        }
    }

    public void EndMovement()
    {
        MapEditorSceneManager.Instance.MovingStuff = false;
        foreach (MapMakerElement e in MapEditorSceneManager.SelectedElements())
        {
            e.EndMovementOthers();
        }
    }

    public virtual void BeginMovementOthers()
    {
        moveStart = Root.position;
    }

    public virtual void EndMovementOthers()
    {
    }

    /// <summary>
    /// Moves every selected piece by the whole cells the mouse has moved since the handle was
    /// taken.
    /// </summary>
    public virtual void HandleMoving(DragHandle handle)
    {
        Coord moved = new Coord(Camera.main.ScreenToWorldPoint(Input.mousePosition)) - new Coord(handle.MouseDownPos);
        foreach (MapMakerElement e in MapEditorSceneManager.SelectedElements())
        {
            e.Root.position = e.moveStart + moved.ToVec3(0);
        }
    }

    /// <summary>
    /// A piece picked alone shows its handles and options; a box selection shows them at its end.
    /// </summary>
    public void Select(bool box)
    {
        Selected = true;
        if (!box)
        {
            ShowHandles(true);
            PopulateInfoBox();
        }
    }

    public void DeSelect()
    {
        Selected = false;
        ShowHandles(false);
        if (MapMakerElementInfoBox.Instance != null)
        {
            MapMakerElementInfoBox.Instance.Close();
        }
    }

    public virtual void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
    }

    public void OpenInfoBoxAndSetName()
    {
        if (MapMakerElementInfoBox.Instance != null)
        {
            MapMakerElementInfoBox.Instance.Open(WhatAmI.ToString());
        }
    }
}
