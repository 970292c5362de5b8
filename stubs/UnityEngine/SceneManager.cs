// Stand-in for the Unity engine, written for this project: not Unity's code.
// One scene at a time: loading one takes every object of the old one away; the host builds the new one.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene activeScene;

        public static event UnityAction<Scene> sceneLoaded;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// Loads at once; Unity completes it in a later frame.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            objects.ToList().ForEach(Object.Destroy);
            activeScene = new Scene { name = sceneName };
            sceneLoaded?.Invoke(activeScene);
        }
    }
}
