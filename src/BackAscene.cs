/*
 * Handles leaving the current scene on Escape. Practice matches go through the arena exiter.
 * Tutorials, and online matches against humans whose round isn't over, open an exit-match menu.
 * Everything else ends the internet match and loads BackSceneName; the static Escape reaches this
 * through the instance stored in Awake.
 */
using GameSparks.Api.Requests;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackAScene : MonoBehaviour
{
    public string BackSceneName;
    public static BackAScene Instance;

    void Awake()
    {
        Instance = this;
    }

    public static void Escape()
    {
        if (Instance == null) { return; }
        Instance.ActualQuit();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) { EscPressed(); }
    }

    public void EscPressed() { if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Practice) { QuitWhenSearchDone(); } else { QuitNow(); } }

    void QuitNow()
    {
        if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.ProperTutorial) { SpawnQuitMatchMenu(); return; }
        if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Online && !Refs.Ref.GM._Match.CurrentRound.RoundOver && !Refs.Ref.GM._Match.VSAI) { SpawnQuitMatchMenu(); return; }
        ActualQuit();
    }

    void SpawnQuitMatchMenu()
    {
        // Escape while that menu is open closes it instead of spawning a second one.
        if (InMatchMenu.Instance != null) { InMatchMenu.ExitMenu(); return; }
        Instantiate(Refs.Ref._Prefabs.InGameMenu, ArenaRefs.Instance.WinLoseAnimPos.position + MenuPositioner.GetMenuOffset(), Quaternion.identity).GetComponentInChildren<MenuSpawner>().SpawnMenu(Menus.ExitMatch, false);
    }

    public void ActualQuit(bool endmatch = true)
    {
        // Passing false loads the back scene without ending the internet match.
        if (endmatch) { MyGSManager.Instance.EndInternetMatch(); }
        SceneManager.LoadScene(BackSceneName);
    }

    void QuitWhenSearchDone()
    {

        ArenaRefs.Instance._ArenaExiter.ExitScene();
    }

}
