// Stand-in for the Unity engine: time, input, scenes and the player loop, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static KeyCode[] held = new KeyCode[0];

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Application
    {
        internal static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // What Unity's player does: the start and the tests drive it frame by frame.
    public static class PlayerLoop
    {
        // Ends any earlier run, every object with it, and loads the first scene.
        public static void Begin(string scene)
        {
            GameObject.all.ToList().ForEach(gameObject => gameObject.Remove());
            Application.quitting = false;
            SceneManager.LoadScene(scene);
            EndFrame();
        }

        // Runs one frame with the keys held in it; false once the program has quit.
        public static bool Frame(float deltaTime, params KeyCode[] held)
        {
            Time.deltaTime = deltaTime;
            Input.held = held;
            foreach (Component component in Live().Where(component => !component.started))
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (Component component in Live().Where(component => component.started))
            {
                Call(component, "Update");
            }
            DrawGizmos();
            EndFrame();
            return !Application.quitting;
        }

        // As the editor does while it shows a scene.
        public static void DrawGizmos()
        {
            Gizmos.spheres.Clear();
            foreach (Component component in Live())
            {
                Call(component, "OnDrawGizmos");
            }
        }

        static IEnumerable<Component> Live()
        {
            return GameObject.all.ToList().Where(go => go.activeSelf && !Object.dying.Contains(go))
                .SelectMany(go => go.components.ToList());
        }

        static void EndFrame()
        {
            string scene = SceneManager.pending;
            if (scene != null)
            {
                SceneManager.pending = null;
                GameObject.all.Where(go => !go.kept).ToList().ForEach(gameObject => gameObject.Remove());
                SceneManager.scenes[scene]();
            }
            Object.dying.ForEach(obj => obj.Remove());
            Object.dying.Clear();
        }

        // As in Unity, the messages are methods found by name, private ones too.
        internal static void Call(Component component, string message)
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes of the build settings: each name with the code that makes its objects.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;

        // Loads at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }
    }
}
