// Stand-in for the Unity engine, written for this project: not Unity's code.
// Time, input, the application, the cursor and screen, immediate-mode GUI and the animator.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; internal set; }
    }

    // The host sets axes, buttons and keys; "down" and "up" last for one frame.
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsUp = new HashSet<string>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>
        /// An axis never set gives 0 here; Unity throws for an axis not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => buttonsUp.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;
        public static void SetButtonDown(string buttonName) => buttonsDown.Add(buttonName);
        public static void SetButtonUp(string buttonName) => buttonsUp.Add(buttonName);
        public static void SetKeyDown(KeyCode key) => keysDown.Add(key);

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            buttonsUp.Clear();
            keysDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            axes.Clear();
        }
    }

    public static class Application
    {
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Screen
    {
        internal static bool constructing;

        /// <summary>
        /// This is a fixed 1920 here; Unity gives the real screen width.
        /// </summary>
        public static int width => constructing ? throw new System.InvalidOperationException("Screen.width may not be read while a component is constructed: read it in Awake or Start") : 1920;
    }

    // Nothing is drawn: a text field hands back its text, cut to the maximum length.
    public static class GUI
    {
        public static string TextField(Rect position, string text, int maxLength) =>
            text.Length > maxLength ? text.Substring(0, maxLength) : text;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }
}
