/*
 * Checks the scenes' timing and effects by driving the stub player loop frame by frame with fixed
 * lengths, with no real clock. Each test starts with PlayerLoop.Begin, which removes every object
 * left by an earlier test, and then reads materials, transforms, meshes or gizmo spheres after a
 * counted number of frames. Lasts follows the whole chain of scenes: it runs frames while the
 * scene's one camera exists.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static, so the tests are in one class and run one at a time.
public class DemoTests
{
    /// <summary>
    /// 0.05 s per frame, 20 frames to the second.
    /// </summary>
    const float frame = 0.05f;

    public DemoTests()
    {
        Program.DeclareScenes();
    }

    // Runs frames of the given length for the given time.
    static void Run(float seconds, float deltaTime = frame)
    {
        // Rounding absorbs float error in the count: Run(0.25f, 0.01f) gives 25 frames, and
        // Run(frame) gives one.
        for (int i = 0; i < Math.Round(seconds / deltaTime); i++)
        {
            PlayerLoop.Frame(deltaTime);
        }
    }

    /// <summary>
    /// Fails unless exactly one active object has a T.
    /// </summary>
    static T Find<T>() where T : Component => Assert.Single(Object.FindObjectsOfType<T>());

    // Runs the scene of T until it goes or the demo quits, checks that it lasted its time, and
    // tells whether the demo still runs.
    static bool Lasts<T>(float seconds) where T : Component
    {
        float time = 0;
        bool running = true;
        // The frame in which a scene calls LoadScene still counts, because the new scene is built
        // only at that frame's end. The upper bound allows two extra frames, plus 0.01 s for float
        // sums.
        while (running && Object.FindObjectsOfType<T>().Length == 1)
        {
            running = PlayerLoop.Frame(frame);
            time += frame;
        }
        Assert.InRange(time, seconds, seconds + 2 * frame + 0.01f);
        return running;
    }

    [Fact]
    public void ScenesChainByTheirTimesAndTheLastQuits()
    {
        PlayerLoop.Begin("StartScene");
        Assert.True(Lasts<StartSceneMainCamera>(SceneTimes.StartScene));
        Assert.True(Lasts<PresentMainCamera>(SceneTimes.PresentsScene));
        Assert.True(Lasts<ThirdbumpCamera>(SceneTimes.ThirdScene));
        Assert.True(Lasts<FourthCamera>(SceneTimes.FourthScene));
        Assert.True(Lasts<FifthCamera>(SceneTimes.FifthScene));
        Assert.True(Lasts<SixthCamera>(SceneTimes.SixthScene));
        Assert.True(Lasts<SeventhMainCam>(SceneTimes.SeventhScene));
        Assert.True(Lasts<EndCamera>(SceneTimes.EndScene));
        // The last scene quits instead of loading another, so Lasts ends with running false.
        Assert.False(Lasts<EightCamera>(29));
    }

    [Fact]
    public void StartSceneSwizzlesYThenXNearEachBeat()
    {
        PlayerLoop.Begin("StartScene");
        Material material = Find<StartSceneMainCamera>().material;
        // (Y, X) at 0.2 s, between beats, 0.45 s, near the first, 0.7 s, and 0.95 s, near the second.
        foreach ((float y, float x) in new[] { (0f, 0f), (0.07f, 0f), (0f, 0f), (0f, 0.07f) })
        {
            // 25 frames of 0.01 s, so the checks fall at 0.25 s, 0.5 s, 0.75 s and 1 s of frames.
            Run(0.25f, 0.01f);
            Assert.Equal(y, material.GetFloat("_SwizzleY"));
            Assert.Equal(x, material.GetFloat("_SwizzleX"));
        }
    }

    [Fact]
    public void PresentsSizeSwingsAndTheObjectsSwapAtFiveSeconds()
    {
        PlayerLoop.Begin("PresentsScene");
        PresentMainCamera camera = Find<PresentMainCamera>();
        Run(1);
        Assert.Equal(25 + 14 * Math.Sin(5), camera.material.GetFloat("_Size"), 0.01);
        Assert.True(camera.presents.activeSelf);
        Assert.False(camera.pippel05.activeSelf);
        // 1 s plus 4.1 s is 5.1 s, just past the swap.
        Run(4.1f);
        Assert.False(camera.presents.activeSelf);
        Assert.True(camera.pippel05.activeSelf);
    }

    [Fact]
    public void ThirdbumpColoursShrinkingCubeAndBump()
    {
        PlayerLoop.Begin("ThirdbumpScene");
        ThirdbumpCamera camera = Find<ThirdbumpCamera>();
        Run(frame);
        Assert.Equal(0.6f, camera.material.GetFloat("_Bump"), 0.01);
        float start = camera.cube.transform.localScale.x;
        for (int second = 1; second <= 21; second++)
        {
            Run(1);
            foreach (string colour in new[] { "_Red", "_Green", "_Blue" })
            {
                Assert.InRange(camera.material.GetFloat(colour), 1f, 5f);
            }
            // The expected shrink is 2.5 per second after the first second, capped at 9 s. Elapsed
            // time is second + frame because of the single frame run before the loop. At second 3
            // this gives 2.5 · 2.05 = 5.125; from second 10 on it is 22.5, which leaves 2.5 of the
            // starting 25.
            float shrunk = 2.5f * Math.Clamp(second + frame - 1, 0, 9);
            Assert.Equal(start - shrunk, camera.cube.transform.localScale.x, 0.2);
        }
        Assert.True(camera.cube.transform.localScale.x > 0);
        Assert.Equal(0.01f, camera.material.GetFloat("_Bump"));
    }

    [Fact]
    public void RubberCubeTwistsItsRingsAndDrawsItsVertices()
    {
        PlayerLoop.Begin("FourthRubberScene");
        PlayerLoop.DrawGizmos();
        Assert.Empty(Gizmos.spheres);
        Run(frame);
        Mesh mesh = Find<MeshFilter>().mesh;
        // 2400 indices make 800 triangles.
        Assert.Equal(2400, mesh.triangles.Length);
        Vector3 first = mesh.vertices[0];
        Run(1);
        Assert.Equal(400, mesh.vertices.Length);
        Assert.NotEqual(first, mesh.vertices[0]);
        for (int v = 0; v < 400; v++)
        {
            Vector3 p = mesh.vertices[v];
            // v / 4 is integer division, so each four consecutive vertices share a height:
            // vertices 0 to 3 are at 25, and 396 to 399 are at 25 − 99 · 0.5 = −24.5.
            Assert.Equal(25 - v / 4 * 0.5f, p.y);
            // Every vertex lies at radius 4 from the y axis.
            Assert.Equal(16, p.x * p.x + p.z * p.z, 0.001);
            // Sphere v sits at vertex v, so the vertices are drawn in order and nothing is drawn
            // before them.
            Assert.Equal(p, Gizmos.spheres[v].center);
        }
    }

    [Fact]
    public void MoverAddsTheThreeSineOffsets()
    {
        PlayerLoop.Begin("FourthRubberScene");
        Transform mover = Find<Mover>().transform;
        Vector3 before = mover.position;
        Run(0.1f, 0.1f);
        Vector3 after = mover.position;
        // One frame of 0.1 s, with offsets 10·sin(2t), 10·sin(2.78t) and 10·sin(3.23t) at t = 0.1.
        Assert.Equal(before.x + 10 * Math.Sin(0.2), after.x, 0.001);
        Assert.Equal(before.y + 10 * Math.Sin(0.278), after.y, 0.001);
        Assert.Equal(before.z + 10 * Math.Sin(0.323), after.z, 0.001);
        Run(0.1f, 0.1f);
        // After 0.2 s, x is the start plus only 10·sin(0.4), not plus both sines, so each offset
        // replaces the last rather than adding to it.
        Assert.Equal(before.x + 10 * Math.Sin(0.4), mover.position.x, 0.001);
    }

    [Fact]
    public void FifthStateSwitchesHalfway()
    {
        PlayerLoop.Begin("FifthHuoraScene");
        Material material = Find<FifthCamera>().material;
        // The state is checked at 5.9 s and again at 6.1 s.
        Run(5.9f);
        Assert.Equal(0, material.GetInt("_State"));
        Run(0.2f);
        Assert.Equal(1, material.GetInt("_State"));
    }

    [Fact]
    public void SixthCameraTurns()
    {
        PlayerLoop.Begin("SixthKiffScene");
        Run(1);
        Vector3 angles = Find<SixthCamera>().transform.rotation.eulerAngles;
        // After 1 s the angles are wrapped into 0 to 360: 350 is −10°, 341 is −19° and 339 is
        // −21°.
        Assert.Equal(350, angles.x, 0.01);
        Assert.Equal(341, angles.y, 0.01);
        Assert.Equal(339, angles.z, 0.01);
    }

    [Fact]
    public void SeventhStateStepsEverySixSeconds()
    {
        PlayerLoop.Begin("SeventhScene");
        Material material = Find<SeventhMainCam>().material;
        // The state is read at 0, 6.05, 12.1 and 18.15 s.
        for (int state = 0; state < 4; state++)
        {
            Assert.Equal(state, material.GetInt("_State"));
            Run(6.05f);
        }
    }

    [Fact]
    public void OneMusicPlayerPlaysThroughEveryLoad()
    {
        PlayerLoop.Begin("StartScene");
        MusicScript music = Find<MusicScript>();
        // Runs to the end of the demo, through every load, and checks each frame that the same
        // single player remains and keeps playing.
        while (PlayerLoop.Frame(frame))
        {
            Assert.Same(music, Find<MusicScript>());
            Assert.True(music.GetComponent<AudioSource>().isPlaying);
        }
    }

    [Fact]
    public void EscapeQuits()
    {
        PlayerLoop.Begin("PresentsScene");
        Assert.True(PlayerLoop.Frame(frame));
        // Escape is held only in this frame, and Frame already returns false at its end.
        Assert.False(PlayerLoop.Frame(frame, KeyCode.Escape));
    }
}
