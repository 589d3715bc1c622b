/*
 * Static helpers over every MapMakerElement in the scene whose Selected flag is set. The selection
 * is found again by searching the scene on each call, not kept in a list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map editor's selection: what is selected, whether it is being dragged, and the tool icons.
/// </summary>
public class MapEditorSceneManager : MonoBehaviour
{
    public static MapEditorSceneManager Instance;

    public bool MovingStuff;
    public Image[] ToolIcons = new Image[0];

    void Awake()
    {
        Instance = this;
    }

    public static List<MapMakerElement> SelectedElements()
    {
        // The search runs at each call and returns a new list, so callers can deselect or destroy
        // pieces while looping over it.
        return FindObjectsOfType<MapMakerElement>().Where(e => e.Selected).ToList();
    }

    public static void DeSelectAllElements()
    {
        foreach (MapMakerElement e in SelectedElements())
        {
            e.DeSelect();
        }
    }

    public static void DeSelectAllIcons()
    {
        if (Instance == null)
        {
            return;
        }
        // Every tool icon goes back to white.
        foreach (Image icon in Instance.ToolIcons)
        {
            icon.color = Color.white;
        }
    }

    /// <summary>
    /// Removes every selected piece; the background grid stays.
    /// </summary>
    public static void DeletetAllSelectedElements()
    {
        foreach (MapMakerElement e in SelectedElements())
        {
            // Background grid pieces are skipped and stay selected.
            if (e.WhatAmI == MapEditorToolMode.BGGrid)
            {
                continue;
            }
            e.DeSelect();
            // Destroying the root takes the piece's handles with it; Unity removes the object at
            // the end of the frame.
            Destroy(e.Root.gameObject);
        }
    }

    public static void ShowAllSelectedHandles()
    {
        foreach (MapMakerElement e in SelectedElements())
        {
            e.ShowHandles(true);
        }
    }
}
