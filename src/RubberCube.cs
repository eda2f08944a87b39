/*
 * Builds a square tube and twists it. Start makes 100 rings of four corner vertices each and links
 * every ring to the next with triangles. Update then rewrites only the vertex positions in the
 * same order, so the triangle indices from Start stay valid.
 */
using UnityEngine;

public class RubberCube : MonoBehaviour
{
    //Vertexes
    Mesh mesh;
    int numVertices;
    Vector3[] vertices;
    Vector3[] normals;
    Vector2[] uvs;
    Vector4[] tangents;

    //Triangles
    int[] triangles;
    public int numTriangles;

    public float xa;
    public float ya;
    public float za;
    private int ySize = 100;
    private float scale = 2f;
    private int size = 4;

    void Start()
    {

        GetComponent<MeshFilter>().mesh = mesh = new Mesh();
        mesh.name = "RubberCube";

        // Vertex v sits at corner v % 4 of ring v / 4.
        numVertices = ySize*4;

        vertices = new Vector3[numVertices];
        tangents = new Vector4[vertices.Length];
        normals = new Vector3[numVertices];
        uvs = new Vector2[numVertices];
        numTriangles = numVertices*6;
        triangles = new int[numTriangles];

        float a = 0;
        int v = 0;
        
        // i runs from 50 down to -49, giving 100 rings with y = i / 2, so from 25 down to -24.5.
        for (int i = ySize/2; i> -(ySize/2); i-- )
        {
            // i2 takes the values 0, 0.5, 1 and 1.5, which give angles 0, π/2, π and 3π/2. On the
            // top ring, i2 = 0.5 gives the point (4, 25, 0).
            for (float i2 = 0f; i2 < 2f; i2 += 0.5f )
            {
                a = i2 * Mathf.PI;
                Vector3 p = new Vector3(size * Mathf.Sin(a), i/scale, size * Mathf.Cos(a));

                // Set vertex p
                vertices[v] = p;

                // Tangents
                tangents[v] = new Vector4(1f, 0f, 0f, -1f);

                // UV coords
                uvs[v] = new Vector2(size * Mathf.Sin(a), i/scale);

                v++;
                Debug.Log(" f " + i2);
            }
        }
        // Create triangles
        triangles[0] = 0;
        triangles[1] = 1;
        triangles[2] = 2;
        triangles[3] = 0;
        triangles[4] = 2;
        triangles[5] = 3;

        int t = 6;
        // Each pass joins vertex i to the same corner on the next ring (i + 4) and to its
        // neighbour (i + 5, i + 1), forming a quad. Stopping at numVertices - 5 keeps i + 5 inside
        // the array.
        for (int i = 0; i<(numVertices-5); i++ )
        {
            triangles[t] = i+4;
            triangles[t+1] = i+5;
            triangles[t+2] = i;
            triangles[t+3] = i+5;
            triangles[t+4] = i+1;
            triangles[t+5] = i;
            t+=6;
        }

        // Assign the mesh data to the filter
        mesh.vertices = vertices;
        mesh.uv = uvs;
        
        mesh.triangles = triangles;
        mesh.RecalculateNormals();
    }

    /// <summary>
    /// Needs the arrays and mesh created in Start.
    /// </summary>
    void Update()
    {
        float a = 0;
        xa+= 0.2f * Time.deltaTime;
        ya = xa;
        float yn;
        int v = 0;

        ya += 0.01f * Mathf.Cos(xa);
        for (int i = ySize/2; i> -(ySize/2); i-- )
        {
            // ya grows ring by ring, so each ring gets its own sine offset yn, and the twist
            // varies along the tube's height.
            ya += 0.1f * Mathf.Cos(xa);
            yn = 1f * Mathf.Sin(ya);
                for (float i2 = 0f; i2 < 2f; i2 += 0.5f )
                {
                    // Adding xa turns every ring, and yn adds a different offset to each ring.
                    a = (i2 + xa + yn) * Mathf.PI;

                    Vector3 p = new Vector3(size * Mathf.Sin(a), i/scale, size * Mathf.Cos(a));

                    // Set vertex p
                    vertices[v] = p;
                    v++;
                }
        }

        mesh.vertices = vertices;
        mesh.RecalculateNormals();
    }

    // Draw the vertice numbers
    void OnDrawGizmos()
    {
        // Nothing is drawn until Start has filled the array.
        if (vertices == null)
        {
            return;
        }

        Gizmos.color = Color.black;
        for (int i = 0; i < vertices.Length; i++)
        {
            Gizmos.color = new Color(1, i/10, i/10);
            
            Gizmos.DrawSphere(vertices[i], 0.1f);
        }
    }
}
