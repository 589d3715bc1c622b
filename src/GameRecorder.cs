/*
 * Records match actions for replay. StartRecording only sets a flag. The next recorder to start in
 * a scene turns that flag into an active recording, and MatchOver writes the actions to a JSON
 * replay file if any were captured. Destroying the recorder clears both flags, so each recording
 * must be requested again.
 */
using GameSparks.Api.Responses;
using UnityEngine;

public class GameRecorder : MonoBehaviour
{
    public static GameRecorder Instance;

    public static bool Recording;
    public static bool DoRecord;

    private MatchRecording matchrecording;

    public static void StartRecording()
    {
        DoRecord = true;
    }

    void Start()
    {
        Instance = this;

        if(DoRecord)
        {
            Recording = true;
            Instance.matchrecording = new MatchRecording(MyGSManager.WhatsMyPeerID(), MatchManager.PendingMatchData);
        }
        else
        {
            Recording = false;
        }
        
    }

    public static void RecordAction(RecordedAction action)
    {
        if (Instance == null)
        {
            return;
        }
        Instance.matchrecording.Actions.Add(action);
    }

    public void OnDestroy()
    {
        Recording = false;
        DoRecord = false;
    }

    public static void MatchOver()
    {
        if (Instance == null)
        {
            return;
        }
        Instance.SaveMatch();
    }

    void SaveMatch()
    {
        if(!Recording)
        {
            return;
        }

        // A missing or empty recording writes nothing and leaves Recording set.
        if(Instance.matchrecording == null || Instance.matchrecording.Actions.Count < 1)
        {
            return;
        }

        matchrecording.Serialize();

        SaveFiles.SaveFileJson(ReplayFilePaths.GetFilePath(), ReplayFilePaths.GetFileName(), matchrecording, null);

        Recording = false;
        DoRecord = false;
    }
}
