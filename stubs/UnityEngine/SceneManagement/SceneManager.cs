// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The host adds the scenes in build order; each scene is a method that builds its objects.
    /// </summary>
    public static class SceneManager
    {
        private static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();

        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        public static void LoadScene(string sceneName)
        {
            int index = scenes.FindIndex(scene => scene.name == sceneName);
            if (index < 0)
                throw new ArgumentException("No scene named " + sceneName);
            Load(index);
        }

        /// <summary>
        /// The scene loads at the start of the next frame.
        /// </summary>
        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            PlayerLoop.sceneToLoad = sceneBuildIndex;
        }

        /// <summary>
        /// Drops every object that is not kept, builds the scene, then wakes its active objects.
        /// </summary>
        internal static void Load(int index)
        {
            foreach (GameObject obj in GameObject.all.ToArray())
            {
                if (!obj.root.kept)
                    obj.Destroy();
            }
            PlayerLoop.building = true;
            try
            {
                scenes[index].build();
            }
            finally
            {
                PlayerLoop.building = false;
            }
            PlayerLoop.Wake(GameObject.all);
        }
    }
}
