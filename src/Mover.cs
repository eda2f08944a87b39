using UnityEngine;

public class Mover : MonoBehaviour
{
    public float xa;
    public float ya;
    public float za;
    public float xR = 10;
    public float yR = 10;
    public float zR = 10;
    Vector3 origin;


    // Start is called before the first frame update
    void Start()
    {
        origin = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Three different rates keep the three axes out of phase, so the path does not repeat
        // quickly.
        xa += 2.0f * Time.deltaTime;
        ya += 2.78f * Time.deltaTime;
        za += 3.23f * Time.deltaTime;

        // Position is offset from where the object started, so it swings around that point.
        float xx = origin.x + xR * Mathf.Sin(xa);
        float yy =  origin.y + yR * Mathf.Sin(ya);
        float zz =  origin.z + zR * Mathf.Sin(za);

        transform.position = new Vector3(xx,yy,zz);
    }
}
