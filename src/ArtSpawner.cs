/*
 * Chooses the art prefab for a kind of block from the shared prefab list and instantiates it under
 * a parent, returning its BlockArt; kinds without art give null.
 */
using UnityEngine;

public static class ArtSpawner
{
    /// <summary>
    /// Puts the art of a kind of block under the parent, from its BlockART_ prefab.
    /// </summary>
    public static BlockArt SpawnBlockArt(Transform parent, Things what)
    {
        GameObject prefab = ArtPrefab(what);
        // A kind with no prefab, or an empty prefab field, returns null and spawns nothing.
        if (prefab == null)
        {
            return null;
        }
        return Object.Instantiate(prefab, parent).GetComponent<BlockArt>();
    }

    static GameObject ArtPrefab(Things what)
    {
        Prefabs p = Refs.Ref._Prefabs;
        switch (what)
        {
            case Things.Wall:
                return p.BlockART_Wall;
            case Things.Pgen:
                return p.BlockART_Pgen;
            case Things.Lazer:
                return p.BlockART_Lazer;
            case Things.WeakWall:
                return p.BlockART_InertBlock;
            // SuperWall and UltraWall share the same art.
            case Things.SuperWall:
            case Things.UltraWall:
                return p.BlockART_SuperInertBlock;
            case Things.IndieShop:
                return p.BlockART_IndieShop;
            default:
                return null;
        }
    }
}
