using UnityEngine;

public class Mover : MonoBehaviour
{
    public float xa;
    public float ya;
    public float za;
    public float xR = 10;
    public float yR = 10;
    public float zR = 10;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Three different rates keep the three axes out of phase, so the path does not repeat
        // quickly.
        xa += 2.0f * Time.deltaTime;
        ya += 2.78f * Time.deltaTime;
        za += 3.23f * Time.deltaTime;

        // Position is offset from the current position, not a fixed origin, so the sine offsets
        // add up frame after frame and the object drifts.
        float xx = transform.position.x + xR * Mathf.Sin(xa);
        float yy =  transform.position.y + yR * Mathf.Sin(ya);
        float zz =  transform.position.z + zR * Mathf.Sin(za);

        transform.position = new Vector3(xx,yy,zz);
    }
}
