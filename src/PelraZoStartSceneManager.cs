/*
 * Starts the game from external match details. When they arrive, the local player's ID becomes the
 * login credentials. The persistent references object is created if it is absent, or an existing
 * logged-off manager is asked to authenticate, and a coroutine waits for the login. Once logged
 * in, the match purpose picks the path: host or join a lobby or a casual or ranked match, rematch,
 * load the menu normally, or start a bot match, tutorial or settings screen after a short delay.
 * Lobby paths load the menu scene and finish in a one-shot sceneLoaded handler.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Pelrazo;
using GameSparks.Api.Messages;
using System.Collections.Generic;

public class PelraZoStartSceneManager : MonoBehaviour
{
    public static PelraZoStartSceneManager Instance;

    public PelraZoJoinMatch Join;
    public PelraZoHostMatch Host;

    // persistent object with references to which bootstrap server will load into the gameplay env scene
    public GameObject Persistent;

    MatchData tempMatchdata;

    const float waitForGSLoginTime = 6f; // otherwise go ahead in tutorial/bot match etc without properly logged in. used in pelrazo external match from e.g. windows desktop (bot match etc)

    void Awake()
    {
        // Subscribed here and removed in OnDestroy, so a destroyed manager is not called back.
        Instance = this;

        GJ_PelrazoSDK.GotMatchDetails += GotMatchDetails;
    }

    void OnDestroy()
    {
        GJ_PelrazoSDK.GotMatchDetails -= GotMatchDetails;
    }

    private void GotMatchDetails()
    {
        GJ_VisualDebugger.AddLine("Gotdetails");
        Credentials cred = GetMyLoginCredentialsFromGJ();
        // Without a local player in the details there are no credentials, so the normal menu loads
        // instead.
        if (cred == null)
        {
            GJ_VisualDebugger.AddLine("couldnt get credentials");
            LoadAsNormal();
            return;
        }
        CredentialsManager.ExternalCreds = cred;
        // When the references object is absent, only the persistent prefab is spawned. When it is
        // present, a logged-off manager is told to authenticate.
        if (FindObjectOfType<References>() == null)
        {
            Instantiate(Persistent);
        }
        else if (MyGSManager.Instance != null && !MyGSManager.Instance.IamLoggedOn)
        {
            MyGSManager.Instance.GetCredsAndAuthenticate();
        }

        StartCoroutine(WaitForGameSparksToLogin());
    }

    Credentials GetMyLoginCredentialsFromGJ()
    {
        foreach (GJ_Team team in GJ_PelrazoSDK.GetMatchDetails().Teams)
        {
            foreach (GJ_Player player in team.Players)
            {
                if (player.IsLocalPlayer)
                {
                    DefaultNameGenerator.PreExistingNameFromAnotherPlatform = player.DisplayName;
                    // The same unique ID serves as both parts of the credentials, and the display
                    // name is stored for the name generator to reuse.
                    return new Credentials(player.UniquePersistantID, player.UniquePersistantID);
                }
            }
        }
        return null;
    }

    void LoadAsNormal()
    {
        SceneManager.LoadScene(Constants.SceneName_MainMenu);
    }

    IEnumerator WaitForGameSparksToLogin()
    {
        float timeWaited = 0f;

        // Polls once per frame. Only bot match, tutorial and settings give up, once more than six
        // seconds have passed (about 360 frames at 60 fps). Every other purpose waits until login
        // succeeds.
        while (MyGSManager.Instance == null || !MyGSManager.Instance.IamLoggedOn)
        {
            PurposeForMatch pm = GJ_PelrazoSDK.GetMatchDetails().PurposeForMatch;

            if ((pm == PurposeForMatch.BotMatch || pm == PurposeForMatch.Tutorial || pm == PurposeForMatch.Settings) && timeWaited > waitForGSLoginTime)
            {
                break; // dont wait for game sparks
            }
            timeWaited += Time.deltaTime;
            yield return null;
        }

        GJ_VisualDebugger.AddLine("GS logged in");

        BeginMatch();
    }

    void BeginMatch()
    {
        // Casual and ranked matches take the same path. Any purpose without a case does nothing.
        switch (GJ_PelrazoSDK.GetMatchDetails().PurposeForMatch)
        {
            case PurposeForMatch.HostLobby:
                HostLobby();
                break;
            case PurposeForMatch.JoinLobby:
                JoinLobby();
                break;
            case PurposeForMatch.Rematch:
                Rematch();
                break;
            case PurposeForMatch.JustRunNormally:
                LoadAsNormal();
                break;
            case PurposeForMatch.PelrazoCasualMatch:
                CasualMatch();
                break;
            case PurposeForMatch.PelrazoRankedMatch:
                CasualMatch();
                break;
            case PurposeForMatch.BotMatch:
                StartCoroutine(BotMatch());
                break;
            case PurposeForMatch.Tutorial:
                StartCoroutine(Tutorial());
                break;
            case PurposeForMatch.Settings:
                StartCoroutine(Settings());
                break;
        }
    }

    void CasualMatch()
    {
        // Ends any running internet match, then hosts or joins based on the host flag in the
        // details.
        MyGSManager.Instance.EndInternetMatch();

        if(GJ_PelrazoSDK.GetMatchDetails().IsHost)
        {
            Host.Host();
        }
        else
        {
            Join.Join(Constants.GSMatchShortCode_externalonevone);
        }
    }

    void HostLobby()
    {
        // The display name is taken from the match details before the menu scene loads.
        MyGSManager.Instance.MyDisplayName = PelrazoNameResolver.GetMyPelrazoName();
        LoadMenuScene(new UnityEngine.Events.UnityAction<Scene, LoadSceneMode>(GotoHostLobbyOnMenuSceneLoaded));
    }

    void JoinLobby()
    {
        Join.Join(Constants.GSMatchShortCode_externalmulticustommatch);
    }

    void Rematch()
    {
        // Without a current match there is nothing to restart, so the request is dropped.
        if (Refs.Ref.GM._Match == null)
        {
            return;
        }

        Refs.Ref.GM._Match.LocalRestartCommandGiven();
    }

    IEnumerator Tutorial()
    {
        // The same two-second pause comes before the tutorial, bot match and settings paths.
        yield return new WaitForSeconds(2f);
        MyGSManager.Instance.EndInternetMatch();
        Refs.Ref.GM.StartSPTute();
    }

    IEnumerator BotMatch()
    {
        yield return new WaitForSeconds(2f);
        MyGSManager.Instance.EndInternetMatch();
        Refs.Ref.GM.StartAIMatch(AIPersonas.Acmebot);
    }

    IEnumerator Settings()
    {
        yield return new WaitForSeconds(2f);
        MyGSManager.Instance.EndInternetMatch();
        
        MenuSceneMan.WhichMenuToGoto = Menus.Options;
        SceneManager.LoadScene(Constants.SceneName_MainMenu);

        GJ_PelrazoSDK.CallGamePlayIsStarting();
    }

    void LoadMenuScene(UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneloadeddel)
    {
        // The handler is added after LoadScene is called. Because LoadScene finishes on a later
        // frame, the handler still sees this load.
        MenuSceneMan.DontGotoStart = true;

        SceneManager.LoadScene(Constants.SceneName_MainMenu);
        SceneManager.sceneLoaded += sceneloadeddel;
    }

    void GotoHostLobbyOnMenuSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        MyGSManager.Instance.EndInternetMatch();
        HostMatch.HostACustomMatch(true, GJ_PelrazoSDK.GetMatchDetails().UniquePersistantID);

        SceneManager.sceneLoaded -= GotoHostLobbyOnMenuSceneLoaded;
    }

    public void LoadMenuSceneForJoin(MatchData matchdata)
    {
        // Held until the menu scene has loaded, then passed on by GotoJoinLobbyOnMenuSceneLoaded.
        tempMatchdata = matchdata;
        LoadMenuScene(new UnityEngine.Events.UnityAction<Scene, LoadSceneMode>(GotoJoinLobbyOnMenuSceneLoaded));
    }

    void GotoJoinLobbyOnMenuSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Removed first so later scene loads don't repeat the join.
        SceneManager.sceneLoaded -= GotoJoinLobbyOnMenuSceneLoaded;

        MatchManager.HostSentAllData(tempMatchdata);
    }

    /// <summary>
    /// Prints a sample error payload as JSON.
    /// </summary>
    void DebugError()
    {
        Debug.Log(JsonUtility.ToJson(new GJ_Error("blorp blorp blorp whatever")));
    }

    /// <summary>
    /// Prints sample host and non-host match-detail payloads as JSON. The two differ only in the
    /// host flag and in which player is local.
    /// </summary>
    void DebugPayloads()
    {
        Debug.Log(JsonUtility.ToJson(new GJ_MatchDetailsFromPelrazo("some-id", false, "some-endpoint", PurposeForMatch.PelrazoCasualMatch, new GJ_Team[] { new GJ_Team("some-id-a", "Team A", new GJ_Player[] { new GJ_Player("abcdef", "Joe", true) }), new GJ_Team("some-id-b", "Team 1", new GJ_Player[] { new GJ_Player("012345", "Michael", false) }) })));
        // is host
        Debug.Log(JsonUtility.ToJson(new GJ_MatchDetailsFromPelrazo("some-id", true, "some-endpoint", PurposeForMatch.PelrazoCasualMatch, new GJ_Team[] { new GJ_Team("some-id-a", "Team A", new GJ_Player[] { new GJ_Player("abcdef", "Joe", false) }), new GJ_Team("some-id-b", "Team 1", new GJ_Player[] { new GJ_Player("012345", "Michael", true) }) })));
    }
}
