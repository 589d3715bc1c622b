// The scenes of the game, built in code as the engine would load them: each builder creates the
// objects the scene holds and sets the references the inspector would have set.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Build index 0: it hands on to the menu scene.
    /// </summary>
    public static void GameLoadedScene()
    {
        Camera("Main Camera");
        new GameObject("GameLoadedSceneMan").AddComponent<GameLoadedSceneMan>();
    }

    static Camera Camera(string name)
    {
        var go = new GameObject(name);
        go.tag = "MainCamera";
        go.transform.position = new Vector3(8, 5, -10);
        Camera cam = go.AddComponent<Camera>();
        cam.orthographicSize = 7;
        return cam;
    }
}
