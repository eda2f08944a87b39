/*
 * Registers the demo's scenes with the stub SceneManager and then drives the player loop in real
 * time from the console. Each scene builder logs the elapsed time and scene name, makes a music
 * object, and then the scene's own objects. Main must declare the scenes before PlayerLoop.Begin,
 * because loading looks each name up in SceneManager.scenes.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// One clock serves both the timestamps in the log and the measured length of each frame.
    /// </summary>
    static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

    // The scenes of the build settings, by the names that the scripts load. Materials and art are
    // blank placeholders.
    public static void DeclareScenes()
    {
        Scene("StartScene", () => CameraWith<StartSceneMainCamera>().material = new Material());
        Scene("PresentsScene", () =>
        {
            PresentMainCamera camera = CameraWith<PresentMainCamera>();
            camera.material = new Material();
            camera.presents = new GameObject();
            camera.pippel05 = new GameObject();
        });
        Scene("ThirdbumpScene", () =>
        {
            ThirdbumpCamera camera = CameraWith<ThirdbumpCamera>();
            camera.material = new Material();
            camera.cube = new GameObject();
            // It shrinks by about 22.5 in the scene.
            camera.cube.transform.localScale = new Vector3(25, 25, 25);
        });
        Scene("FourthRubberScene", () =>
        {
            // The MeshFilter is added before RubberCube, so it already exists when AddComponent
            // runs RubberCube's Awake.
            CameraWith<FourthCamera>();
            GameObject rubber = new GameObject();
            rubber.AddComponent<MeshFilter>();
            rubber.AddComponent<RubberCube>();
            new GameObject().AddComponent<Mover>();
        });
        Scene("FifthHuoraScene", () => CameraWith<FifthCamera>().material = new Material());
        Scene("SixthKiffScene", () => CameraWith<SixthCamera>());
        Scene("SeventhScene", () => CameraWith<SeventhMainCam>().material = new Material());
        Scene("EndScene", () => CameraWith<EndCamera>());
        Scene("EightScene", () => CameraWith<EightCamera>());
    }

    // Every scene also holds the music object.
    static void Scene(string name, Action makeObjects)
    {
        // Assigning through the indexer lets DeclareScenes run again without throwing; the tests
        // rely on this, since their constructor calls it for each test.
        SceneManager.scenes[name] = () =>
        {
            Console.WriteLine($"{clock.Elapsed.TotalSeconds:F1} s: {name}");
            GameObject music = new GameObject();
            music.AddComponent<AudioSource>();
            music.AddComponent<MusicScript>();
            makeObjects();
        };
    }

    static T CameraWith<T>() where T : Component, new()
    {
        // AddComponent runs Awake before the scene lambda sets fields such as material, but Start
        // comes in the next Frame, after they are set.
        return new GameObject().AddComponent<T>();
    }

    // Runs frames in real time until the demo quits; Escape at the terminal quits.
    public static void Main()
    {
        DeclareScenes();
        PlayerLoop.Begin("StartScene");
        TimeSpan last = clock.Elapsed;
        bool running = true;
        while (running)
        {
            // The frame length comes from the clock, so a sleep that overruns changes the delta
            // but not the demo's timing.
            Thread.Sleep(15);
            bool escape = false;
            // KeyAvailable throws when input is redirected, so the check comes first. The loop
            // drains every queued key, and Escape counts if it was any of them.
            while (!Console.IsInputRedirected && Console.KeyAvailable)
            {
                escape |= Console.ReadKey(true).Key == ConsoleKey.Escape;
            }
            TimeSpan now = clock.Elapsed;
            running = PlayerLoop.Frame((float)(now - last).TotalSeconds, escape ? new[] { KeyCode.Escape } : new KeyCode[0]);
            last = now;
        }
        Console.WriteLine($"{clock.Elapsed.TotalSeconds:F1} s: quit");
    }
}
