/*
 * Menu-only version of the win/lose flow. Start waits one realtime second, then opens the
 * quit-only menu if the match records PlayerLeftIsWinner, or else the regular menu with the
 * spectator flag, and scales it. OtherPlayerQuit can open the quit-only menu later, ignoring
 * notices about this peer's own ID and any that arrive once that menu is up.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Rewired;
using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.RT;
using Spine.Unity;
using static Rematch;

public class WinLoseMenuHandler : MonoBehaviour
{
    public static WinLoseMenuHandler Instance;

    public MenuSpawner Menu;

    private Menus CurrentMenu;

    void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        StartCoroutine(SpawnWinLoseMenu(1f));
    }

    public static void OtherPlayerQuit(int otherplayer)
    {
        if (Instance == null)
        {
            return;
        }

        if (otherplayer == MyGSManager.WhatsMyPeerID() )
        {
            return;
        }

        if (Instance.CurrentMenu == Menus.WinLoseQuitOnly)
        {
            return;
        }

        Instance.SpawnQuitOnlyMenu();
    }

    IEnumerator SpawnWinLoseMenu(float timetowait)
    {
        yield return new WaitForSecondsRealtime(timetowait);

        if (Refs.Ref.GM._Match.PlayerLeftIsWinner != null)
        {
            SpawnQuitOnlyMenu();
        }
        else
        {
            Menu.SpawnMenu(Menus.WinLose, MatchManager.AmISpectator());
            CurrentMenu = Menus.WinLose;
        }

        // Multiplies the current scale, so it compounds if run again.
        Menu.MenuParent.localScale *= Constants.WinLoseMenuScale;

    }

    private void SpawnQuitOnlyMenu()
    {
        Menu.SpawnMenu(Menus.WinLoseQuitOnly);
        CurrentMenu = Menus.WinLoseQuitOnly;
    }
}
