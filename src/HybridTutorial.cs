/*
 * Starts the tutorial. Outside the demo build it keeps the menu music alive across scene loads and
 * plays a recorded match from the tutedemo resource; ReplayDone then drops that music and starts
 * ProperTutorialMan's tutorial. The demo build goes straight to ReplayDone.
 */
using UnityEngine;

public static class HybridTutorial {

    public static GameObject MenuMusic;

    public static void TutorialButtonPressed()
    {
        if (Constants.NewDemoBuild)
        {
            ReplayDone();
            return;
        }

        MenuMusic = MenuSceneMan.Instance.Music.gameObject;

        MonoBehaviour.DontDestroyOnLoad(MenuMusic);

        PlayTheReplay();
    }

    static void PlayTheReplay()
    {
        var tutedemo = Resources.Load("tutedemo") as TextAsset;
        MatchRecording recording = JsonUtility.FromJson<MatchRecording>(tutedemo.text);
        recording.DeSerialize();

        Refs.Ref.GM.CustomMatchReplayLaunched(recording, false,true);
    }
    
    public static void ReplayDone()
    {
        if (HybridTutorial.MenuMusic != null)
        {
            MonoBehaviour.Destroy(HybridTutorial.MenuMusic);
        }

        ProperTutorialMan.TutorialButtonPressed();
    }

    public static void MissionComplete()
    {
    }
}
