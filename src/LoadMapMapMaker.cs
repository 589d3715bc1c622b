/*
 * Rebuilds a saved map as map-maker objects under a freshly spawned lobby map parent. It creates
 * one prefab per volume, base, spawn square, pipe, fuel node, block, facing block, shop, exclusion
 * zone and trigger, and fills each with its Deserialise. Fuel nodes are read before blocks so each
 * block can be told whether a node shares its position, and each block kind reports its corner to
 * the camera manager. Afterwards the camera is fitted to the volume bounds: the main camera in the
 * editor, or the map camera in the lobby. In the lobby, a spectator box and, for the host only, a
 * kick box are placed below the map.
 */
using System.Collections.Generic;
using UnityEngine;


public static class LoadMapMapMaker
{

    public static void LoadMap(MapData mapdata, PurposeForLoadMap purpose)
    {
        //make empty map field in lobby panel
        Transform parent = LobbyMapParent.SpawnMe().transform;

        // Maps fuel-node positions to their damage type. Only the keys are read below, to flag
        // blocks that sit on a node.
        Dictionary<Coord, DamageType> dmgtypefromnode = new Dictionary<Coord, DamageType>();

        //make mapden
        foreach (MapVolumeData newdata in mapdata.Volumes)
        {
            GameObject vol = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Volume, parent);
            vol.GetComponentInChildren<MapMakerVolume>().Deserialise(newdata);
        }
        foreach (MapBase newdata in mapdata.SpawnPoints)
        {
            GameObject bas = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Base, parent);
            bas.GetComponentInChildren<MapMakerBase>().Deserialise(newdata);
        }
        foreach (MapSpawnSquareData newdata in mapdata.SpawnSquares)
        {
            GameObject bas = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_SpawnZone, parent);
            bas.GetComponentInChildren<MapMakerSpawnSquare>().Deserialise(newdata);
        }
        foreach (MapPipeSegmentData newdata in mapdata.Pipes)
        {
            GameObject pip = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Pipe, parent);
            pip.GetComponentInChildren<MapMakerSegmentPipe>().Deserialise(newdata);
        }

        foreach (MapFuelNode newdata in mapdata.FuelNodes)
        {
            // A later node at the same position overwrites the earlier entry.
            dmgtypefromnode[newdata.GetPosition()] = newdata.P;
            
            GameObject fnod = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_PowerNode, parent);
            fnod.GetComponentInChildren<MapMakerPowerNode>().Deserialise(newdata);
        }

        foreach (MapBlock newdata in mapdata.MapBlocks)
        {
            // Depends on the dictionary already being full, which is why fuel nodes load before
            // blocks.
            bool hasnode = dmgtypefromnode.ContainsKey(newdata.GetPosition());

            GameObject bs = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Block, parent);
            bs.GetComponentInChildren<MapMakerBlock>().Deserialise(newdata, hasnode);
            MapLoader.AddCornerOfBlocktoCamMan(newdata);
        }

        foreach (MapBlockFacing newdata in mapdata.RotBlocks)
        {
            GameObject bs = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Block, parent);
            // Facing blocks are always deserialised with the node flag off.
            bs.GetComponentInChildren<MapMakerBlock>().Deserialise(newdata, false);
            MapLoader.AddCornerOfBlocktoCamMan(newdata);
        }

  
        foreach (MapBlockShop newdata in mapdata.Shops)
        {
            GameObject bs = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_Block, parent);
            bs.GetComponentInChildren<MapMakerBlock>().Deserialise(newdata);
            MapLoader.AddCornerOfBlocktoCamMan(newdata);
        }

        //safe tile load because no backwards compatability yet
        if (mapdata.ExZones != null)
        {
            foreach (MapExclusionZoneData newdata in mapdata.ExZones)
            {
                GameObject exz = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_ExclusionZone, parent);
                exz.GetComponentInChildren<MapMakerExclusionZone>().Deserialise(newdata);
            }
        }
        // A null trigger list is skipped, since foreach over null would throw.
        if (mapdata.Triggers != null)
        {
            foreach (MapTriggerData newdata in mapdata.Triggers)
            {
                GameObject tri = Object.Instantiate(Refs.Ref._Prefabs.MapMaker_TriggerZone, parent);
                tri.GetComponentInChildren<MapMakerTriggerZone>().Deserialise(newdata);
            }
        }

        if (purpose == PurposeForLoadMap.Editor)
        {
            //set camera to mapvolume bounds for editor
            CameraManager.Instance.SetCameraToVolumeBounds(Camera.main);
        }
        else
        {
            // MakeSpaceBeneath runs before the map camera is fitted. The map camera and the
            // display area are optional, each skipped when its Instance is null.
            CameraManager.Instance.MakeSpaceBeneath();
            if (MapCamera.Instance != null)
                CameraManager.Instance.SetCameraToVolumeBounds(MapCamera.Instance.Cam);

            if (MapDisplayArea.Instance != null)
                MapDisplayArea.Instance.SetMapCamRect();

            // The spectator box sits at the bottom-left of the visual bounds, raised by
            // SpectatorBoxHeight. The kick box mirrors it at the bottom-right.
            Object.Instantiate(Refs.Ref._Prefabs.LobbySpectatorBox,
                new Vector3(CameraManager.Instance.MapVisualBounds.min.x, CameraManager.Instance.MapVisualBounds.min.y + Constants.SpectatorBoxHeight),
                Quaternion.identity, parent);

            if (MatchManager.IAmHost)
                Object.Instantiate(Refs.Ref._Prefabs.LobbyKickBox,
                    new Vector3(CameraManager.Instance.MapVisualBounds.max.x, CameraManager.Instance.MapVisualBounds.min.y + Constants.SpectatorBoxHeight),
                    Quaternion.identity, parent);
        }
    }
}
