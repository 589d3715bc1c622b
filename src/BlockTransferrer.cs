/*
 * When a player dies, BlockTransferrer gives every block they own on the solids grid to the
 * lowest-numbered living teammate, and leaves the blocks alone when no teammate qualifies.
 */
using UnityEngine;

public static class BlockTransferrer {

    public static void PlayerDied(int playernum) {
        int? next = FindNextEligiblePlayer(playernum);
        if (next.HasValue) {
            TransferAll (playernum, next.Value);
        }
    }

    /// <summary>
    /// Keeps the smallest PlayerNum among living players on the dying player's team, other than the
    /// dying player, and uses int.MaxValue as "none found". With players 1 (dying), 2 (dead) and 3
    /// on one team, the result is 3.
    /// </summary>
    static int? FindNextEligiblePlayer (int playernum) {
        int lowest = int.MaxValue;
        foreach (Player playa in Refs.Ref.Players.Values) {
            if (playa.Pinfo.PlayerNum != playernum) {
                if (playa.Pinfo.TeamNum ==Refs.Ref.Players[playernum].Pinfo.TeamNum) {
                    if (!playa.IAmDead) {
                        if (playa.Pinfo.PlayerNum < lowest) {
                            lowest = playa.Pinfo.PlayerNum;
                        }
                    }
                }
            }
        }
        if (lowest < int.MaxValue) {
            return lowest;
        }
        return null;
    }


    /// <summary>
    /// Only PlayerNum changes; TeamNum already matches because the heir comes from the same team.
    /// </summary>
    static void TransferAll (int fromPlayaNum, int toPlayaNum) {
        foreach (Block blk in Refs.Ref._SolidsGrid.GetAll()) {
            if (blk.PlayerNum==fromPlayaNum) {
                blk.PlayerNum = toPlayaNum;
            }
        }
    }

}
