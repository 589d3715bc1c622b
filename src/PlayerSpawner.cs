/*
 * Instantiates the player prefab at each PlayerInfo's spawn position and initialises it from that
 * info, then assigns controls to every registered player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerSpawner
{
    public void SpawnPlayers(bool mirror, params PlayerInfo[] playas)
    {
        foreach (PlayerInfo pinfo in playas)
        {
            SpawnPlayer(pinfo, mirror);
        }
        for(int i=0;i<8;i++)        //have to run this 8 times! in the same frame. bizarre. otherwise NetworkTurnRT happens before Start :(
        {
            // This covers every entry in Refs.Ref.Players, not only the players spawned by this
            // call.
            foreach (Player player in Refs.Ref.Players.Values)
            {
                player.AssignControls();
            }
        }
    }
    private void SpawnPlayer(PlayerInfo pinfo, bool mirror)
    {
        // The spawn position is resolved with the mirror flag before the prefab is placed.
        GameObject go = GameObject.Instantiate(Refs.Ref._Prefabs.Player, pinfo.GetSpawnPos(mirror).ToVec3(0), Quaternion.identity);
        Player p = go.GetComponent<Player>();        

        p.Initialise(pinfo);
    }
}
