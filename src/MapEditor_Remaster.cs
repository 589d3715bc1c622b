/*
 * Enums for default map types, map tabs, special match types, editor blocks and editor tool modes.
 * Each starts at zero with its first member, e.g. Arena or Select.
 */
using UnityEngine;

public enum DefaultMapType
{
    Arena, ArenaWithWall, ArenaBomberman, ArenaMineCraft, ArenaCentreNodes, ArenaDiagonal, ArenaSidewar, ArenaSuper, Random, Procedural, Custom
}

public enum MapTabs
{
    Default, Procedural, Custom
}

public enum SpecialMatchType
{
    Online, Practice, Tutorial, Local, Demo, ConTute, Lobby
}

public enum MapEditorBlocks
{
    Barrier, SuperBarrier, Wall, Reactor, Lazer, IndieShop
}

public enum MapEditorToolMode
{
    Select, Volume, Base, BGGrid, Block, Pipe, PowerNode, Copy, SpawnZone, ExclusionZone, Trigger
}
