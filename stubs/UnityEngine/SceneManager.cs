// Stand-in for the Unity engine's SceneManager: a scene is a builder that the start program
// registers (RegisterScene, a stand-in method); LoadScene takes effect at the end of the frame.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scenes are registered builders; LoadScene only records the index, and EndOfFrame rebuilds
    /// that scene and raises sceneLoaded.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }

        public bool IsValid()
        {
            return name != null;
        }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int? pending;
        static Scene active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Stand-in: adds a scene to the build list; its build index is its place in it.</summary>
        public static void RegisterScene(string name, Action build)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index >= 0)
                scenes[index] = (name, build);
            else
                scenes.Add((name, build));
        }

        /// <summary>
        /// Before any load this gives a default, invalid Scene, unlike Unity, where the first scene
        /// is active from the start.
        /// </summary>
        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            int index = scenes.FindIndex(s => s.name == sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pending = index;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenes.Count)
            {
                Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex);
                return;
            }
            pending = sceneBuildIndex;
        }

        internal static void EndOfFrame()
        {
            if (pending == null)
                return;
            int index = pending.Value;
            pending = null;
            Engine.UnloadScene();
            active = new Scene { name = scenes[index].name, buildIndex = index };
            Time.LevelLoaded();
            Engine.Build(scenes[index].build);
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
