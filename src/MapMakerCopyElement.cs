/*
 * Takes the first selected editor piece that is not the background grid, keeps its kind and root
 * object, then switches the current tool to Copy.
 */
using UnityEngine;

/// <summary>
/// The copy tool: the selected piece becomes what the Copy tool places.
/// </summary>
public class MapMakerCopyElement : MonoBehaviour
{
    public static MapMakerCopyElement Instance;

    public MapEditorToolMode WhatisCopy;
    public GameObject CopyThisOne;

    void Awake()
    {
        Instance = this;
    }

    public void CopyPressed()
    {
        foreach (MapMakerElement e in MapEditorSceneManager.SelectedElements())
        {
            if (e.WhatAmI == MapEditorToolMode.BGGrid)
            {
                continue;
            }
            WhatisCopy = e.WhatAmI;
            CopyThisOne = e.Root.gameObject;
            MapMakinMouseControls.SetCurrentToolFromIcon(MapEditorToolMode.Copy);
            // Only the first such piece counts. If none is selected, the earlier copy and the tool
            // stay unchanged.
            return;
        }
    }
}
