// Stand-in for the Unity engine: materials, meshes, sound and gizmos without a renderer or a
// sound device, not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    // Keeps the values set on it; as in Unity, an int is kept as a float.
    public class Material : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            values[name] = value;
        }

        public void SetInt(string name, int value)
        {
            values[name] = value;
        }

        public float GetFloat(string name) => values.GetValueOrDefault(name);
        public int GetInt(string name) => (int)GetFloat(name);
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public Vector2[] uv;
        public int[] triangles;

        // No renderer reads normals here, so none are kept.
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    // There is no sound device: playing only marks the source as playing.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play(ulong delay)
        {
            isPlaying = true;
        }
    }

    // Keeps the spheres of the last drawing, position and colour, in place of a renderer.
    public static class Gizmos
    {
        public static Color color;
        public static readonly List<(Vector3 center, Color color)> spheres = new List<(Vector3, Color)>();

        public static void DrawSphere(Vector3 center, float radius)
        {
            spheres.Add((center, color));
        }
    }
}
