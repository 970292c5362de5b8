// Stand-in for the Unity engine, written for this project: not Unity's code.
// The host's part, which Unity's editor, scene loader and player loop would do: running frames,
// setting serialized fields, keeping prefabs out of the scene, and a fresh engine for each test.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        // One frame: Start for behaviours not yet started, FixedUpdate (unless paused), Update, OnGUI.
        public static void RunFrame(float frameTime = 0.02f)
        {
            foreach (MonoBehaviour behaviour in Running(false))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            // Exactly one FixedUpdate per frame, none while timeScale is 0; Unity runs as many as
            // the elapsed time needs, maybe none.
            if (Time.timeScale > 0)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour behaviour in Running(true))
                    behaviour.Send("FixedUpdate");
            }
            Time.deltaTime = frameTime * Time.timeScale;
            foreach (MonoBehaviour behaviour in Running(true))
                behaviour.Send("Update");
            foreach (MonoBehaviour behaviour in Running(true))
                behaviour.Send("OnGUI");
            Input.EndFrame();
        }

        static IEnumerable<MonoBehaviour> Running(bool started) =>
            SceneManager.objects.ToList().SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>().ToList())
                .Where(behaviour => behaviour.isRunning && behaviour.started == started);

        // Sets a field as Unity's inspector would, private [SerializeField] fields included.
        public static void SetField(object target, string fieldName, object value) =>
            target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

        // An object kept out of the scene, for Instantiate to copy.
        public static GameObject CreatePrefab(string name)
        {
            var prefab = new GameObject(name);
            SceneManager.objects.Remove(prefab);
            return prefab;
        }

        // An empty scene and the engine's settings as at start.
        public static void Reset()
        {
            Time.timeScale = 1f;
            Physics2D.gravity = new Vector2(0, -9.81f);
            Input.Reset();
            Cursor.visible = true;
            Application.quitRequested = false;
            SceneManager.LoadSceneAsync("Test");
        }
    }
}
