// The map pieces of the map editor, which the lobby also uses to show a map, and the lobby's own
// pieces: each is a root holding its element (clickable by its collider) and its drag handles.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildEditorPrefabs(Prefabs p)
    {
        p.MapMaker_Volume = VolumePiece<MapMakerVolume>("MapMaker_Volume", MapEditorToolMode.Volume, true);
        p.MapMaker_ExclusionZone = VolumePiece<MapMakerExclusionZone>("MapMaker_ExclusionZone", MapEditorToolMode.ExclusionZone, false);
        MapMakerTriggerZone trigger = VolumePiece<MapMakerTriggerZone>("MapMaker_TriggerZone", MapEditorToolMode.Trigger, false).GetComponentInChildren<MapMakerTriggerZone>(true);
        trigger.ActualZoneMono = trigger.gameObject.AddComponent<TriggerZone>();
        p.MapMaker_TriggerZone = trigger.transform.parent.gameObject;

        MapMakerBase baseElement = Piece<MapMakerBase>("MapMaker_Base", MapEditorToolMode.Base);
        baseElement.Infra = Object.Instantiate(p.BaseCore, baseElement.transform).GetComponent<Infrastructure>();
        p.MapMaker_Base = baseElement.transform.parent.gameObject;

        MapMakerPowerNode node = Piece<MapMakerPowerNode>("MapMaker_PowerNode", MapEditorToolMode.PowerNode);
        node.Node = Object.Instantiate(p.FuelNode, node.transform).GetComponent<PowerNode>();
        p.MapMaker_PowerNode = node.transform.parent.gameObject;

        MapMakerSegmentPipe pipe = Piece<MapMakerSegmentPipe>("MapMaker_Pipe", MapEditorToolMode.Pipe).Fill("NonePipe");
        pipe.Lines = EnergyLines(pipe.transform);
        pipe.corners = Corners(pipe.transform, 0.5f);
        p.MapMaker_Pipe = pipe.transform.parent.gameObject;

        MapMakerBlock block = Piece<MapMakerBlock>("MapMaker_Block", MapEditorToolMode.Block);
        block.Sprite = block.gameObject.AddComponent<SpriteRenderer>();
        block.WhatBlockAmI = MapEditorBlocks.Wall;
        p.MapMaker_Block = block.transform.parent.gameObject;

        MapMakerSpawnSquare spawn = Piece<MapMakerSpawnSquare>("MapMaker_SpawnZone", MapEditorToolMode.SpawnZone).Fill("ActualSpawnSquare", "Visuals");
        spawn.Visuals.Fill("Left", "Top", "Right", "Bottom", "Circle");
        spawn.Visuals.Executive = spawn;
        p.MapMaker_SpawnZone = spawn.transform.parent.gameObject;

        p.LobbyMapParent = Make.Template<LobbyMapParent>("LobbyMapParent").gameObject;
        p.LobbyPlayer = LobbyPlayer();
        p.LobbySpectatorBox = Make.Template<BoxCollider>("LobbySpectatorBox").gameObject;
        // The kick box is UI in the map's world: a pointer is over it where its blank image lies.
        KickBox kick = Make.Template<KickBox>("LobbyKickBox");
        kick.gameObject.AddComponent<Canvas>().renderMode = RenderMode.WorldSpace;
        Make.Obj<Image>("Area", kick.transform).rectTransform.sizeDelta = new Vector2(2, 2);
        p.LobbyKickBox = kick.gameObject;
    }

    /// <summary>
    /// A piece: the root, and under it the element with its collider and translate handle.
    /// </summary>
    static T Piece<T>(string name, MapEditorToolMode what) where T : MapMakerElement
    {
        GameObject root = Make.Template(name);
        T element = Make.Obj<T>("Element", root.transform);
        element.gameObject.AddComponent<BoxCollider>();
        element.WhatAmI = what;
        element.TranslateHandle = Handle(root.transform, "TranslateHandle", false);
        return element;
    }

    static DragHandle Handle(Transform root, string name, bool snap)
    {
        DragHandle handle = Make.Obj<DragHandle>(name, root).Fill("Ren");
        handle.gameObject.AddComponent<BoxCollider>().center = new Vector3(0, 0, -1);
        handle.SnapToGrid = snap;
        return handle;
    }

    /// <summary>
    /// A rectangle piece: the element carries the rectangle's scale, with a corner handle at each
    /// corner and the translate handle in the middle.
    /// </summary>
    static GameObject VolumePiece<T>(string name, MapEditorToolMode what, bool realVolume) where T : MapMakerVolume
    {
        T element = Piece<T>(name, what);
        element.VolumeParent = element.transform;
        Transform root = element.transform.parent;
        element.TopLeft = Handle(root, "TopLeft", true).gameObject.At(-1, 1).GetComponent<DragHandle>();
        element.TopRight = Handle(root, "TopRight", true).gameObject.At(1, 1).GetComponent<DragHandle>();
        element.BottomLeft = Handle(root, "BottomLeft", true).gameObject.At(-1, -1).GetComponent<DragHandle>();
        element.BottomRight = Handle(root, "BottomRight", true).gameObject.At(1, -1).GetComponent<DragHandle>();
        element.transform.localScale = new Vector3(3, 3, 1);
        if (realVolume)
        {
            // The floor's collider lies behind the pieces placed on it.
            element.GetComponent<BoxCollider>().center = new Vector3(0, 0, 1);
            element.TheRealVolume = element.gameObject.AddComponent<Volume>();
            element.TheRealVolume.Floor = element.gameObject.AddComponent<SpriteRenderer>();
            element.TheRealVolume._Corners = Corners(element.transform, 0.5f);
        }
        return root.gameObject;
    }

    static GameObject LobbyPlayer()
    {
        LobbyPlayer player = Make.Template<LobbyPlayer>("LobbyPlayer").Fill("ReadySpeechBubble", "TypingSpeechBubble", "Name", "Score", "Visuals", "Info", "ImReadySFX", "ImNotReadySFX");
        player.ReadySpeechBubble.SetActive(false);
        player.TypingSpeechBubble.SetActive(false);
        player.gameObject.AddComponent<BoxCollider>().center = new Vector3(0, 0, -2);
        return player.gameObject;
    }
}
