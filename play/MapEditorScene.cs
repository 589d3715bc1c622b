// The map editor scene (MapEditor): the mouse controls, the selection, the info box, the tool
// icons and the save, load, test, copy and delete buttons, over a background grid.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void MapEditor()
    {
        Camera cam = Camera("Main Camera");
        cam.gameObject.AddComponent<MoveCameraWithKeys>();
        cam.gameObject.AddComponent<PanCameraWithMiddleMouseButton>();
        Make.Obj<PERSISTANTSpawner>("PERSISTANTSpawner").PERSISTANT = Persistant();
        Make.Obj<SetTimeScaleToOne>("SetTimeScaleToOne");
        Make.Obj<EventSystem>("EventSystem").gameObject.AddComponent<StandaloneInputModule>();
        Make.Obj<CameraManager>("CameraManager");
        Make.Obj<BackAScene>("BackAScene").BackSceneName = "DorreriaMenu";

        // The background grid: what a click lands on where no piece is.
        MapMakerElement grid = Make.Obj<MapMakerElement>("BGGrid");
        grid.WhatAmI = MapEditorToolMode.BGGrid;
        BoxCollider gridCollider = grid.gameObject.AddComponent<BoxCollider>();
        gridCollider.center = new Vector3(0, 0, 5);
        // 500 by 500 around the object covers x and y from -250 to 250, one unit deep around z =
        // 5.
        gridCollider.size = new Vector3(500, 500, 1);

        MapEditorSceneManager scene = Make.Obj<MapEditorSceneManager>("MapEditorSceneManager");
        MapMakinMouseControls mouse = Make.Obj<MapMakinMouseControls>("MouseControls");
        mouse.SelectionBox = Make.Obj<SelectionBox>("SelectionBox").Fill("SelectionBoxGFX");
        mouse.SelectionBox.SelectionBoxGFX.gameObject.SetActive(false);
        Make.Obj<MapMakerPipeGrid>("MapMakerPipeGrid");
        MapMakerCopyElement copy = Make.Obj<MapMakerCopyElement>("MapMakerCopyElement");
        Make.Obj<NumKeysForTeam>("NumKeysForTeam");

        MapMakerElementInfoBox info = Make.Obj<MapMakerElementInfoBox>("InfoBox").Fill("Title", "Rows");
        info.RowTemplate = Make.Template("InfoRow");
        // Each info row holds a label text, a value text, and up and down buttons.
        foreach (string part in new[] { "Label", "Value" })
            Make.Text(info.RowTemplate.transform, part);
        Make.Obj<Button>("Up", info.RowTemplate.transform);
        Make.Obj<Button>("Down", info.RowTemplate.transform);

        Transform ui = Make.Obj("UI").transform;
        var icons = new System.Collections.Generic.List<Image>();
        foreach (MapEditorToolMode tool in new[] { MapEditorToolMode.Select, MapEditorToolMode.Volume, MapEditorToolMode.Base, MapEditorToolMode.Block,
            MapEditorToolMode.Pipe, MapEditorToolMode.PowerNode, MapEditorToolMode.SpawnZone, MapEditorToolMode.ExclusionZone, MapEditorToolMode.Trigger })
        {
            // Each button's lambda keeps its own tool.
            MapEditorToolMode which = tool;
            Button icon = Make.Button(ui, tool.ToString(), () => MapMakinMouseControls.SetCurrentToolFromIcon(which));
            icons.Add(icon.gameObject.AddComponent<Image>());
        }
        // The icons follow the tool order of the loop above.
        scene.ToolIcons = icons.ToArray();
        Make.Button(ui, "Copy", copy.gameObject.AddComponent<CopyElemenUIButton>().CopyButtonPressed);
        Make.Button(ui, "Delete", Make.Obj<DeleteElement>("DeleteElement", ui).DeletePressed);

        SaveMapButton save = Make.Obj<SaveMapButton>("SaveMapButton", ui);
        Make.Button(ui, "Save", save.SaveButtonPressed);
        Make.Button(ui, "Save as", save.SaveAsButtonPressed);
        LoadMapButton load = Make.Obj<LoadMapButton>("LoadMapButton", ui);
        // The load button keeps a link to the save button.
        load._SaveMapButton = save;
        load.Populator = Make.Obj<PopulateDefaultMapsList>("MapList", ui).Fill("Content");
        // The load list opens on the custom maps and starts hidden.
        load.Populator.StartWithCustom = true;
        load.Populator.MapItemTemplate = MapItemTemplate();
        load.Populator.gameObject.SetActive(false);
        Make.Button(ui, "Load", load.LoadMapButtonPressed);
        Make.Button(ui, "Test", Make.Obj<TestMapButton>("TestMapButton", ui).ButtonPressed);
        GameOptionsButton gameOptions = Make.Obj<GameOptionsButton>("GameOptionsButton", ui);
        gameOptions.GameOptionsMan = GameOptionsPanel(ui);
        Make.Button(ui, "Game options", gameOptions.GameOptionsButtonPressed);

        PreviewImageMaker preview = Make.Obj<PreviewImageMaker>("PreviewImageMaker");
        preview.ScreenshotCam = Make.Obj<Camera>("ScreenshotCam", preview.transform);
        // The texture is 502 by 256 with a 24-bit depth buffer. The camera is disabled, so it
        // draws into the texture only when rendered by hand.
        preview.ScreenshotCam.targetTexture = new RenderTexture(502, 256, 24);
        preview.ScreenshotCam.enabled = false;
    }
}
