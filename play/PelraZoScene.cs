// The external platform's start scene (PelraZoStart): the platform SDK that takes the match
// details, and the manager that signs in and begins the match they ask for.
using Pelrazo;
using UnityEngine;

public static partial class Scenes
{
    public static void PelraZoStart()
    {
        Camera("Main Camera");
        GJ_PelrazoSDK sdk = Make.Template<GJ_PelrazoSDK>("PelrazoSDK");
        sdk.gameObject.AddComponent<DontDestroyOnLoad>();
        Make.Obj<GJ_SpawnPelrazoSDK>("SpawnPelrazoSDK").PelrazoSDKPrefab = sdk.gameObject;
        GJ_VisualDebugger debug = Make.Obj<GJ_VisualDebugger>("VisualDebugger").Fill("DebugCanvas");
        debug.DebugText = Make.Text(debug.DebugCanvas.transform, "DebugText");
        debug.DebugCanvas.SetActive(false);

        PelraZoStartSceneManager manager = Make.Obj<PelraZoStartSceneManager>("PelraZoStartSceneManager");
        manager.Join = manager.gameObject.AddComponent<PelraZoJoinMatch>();
        manager.Host = manager.gameObject.AddComponent<PelraZoHostMatch>();
        manager.Persistent = Persistant();
    }
}
