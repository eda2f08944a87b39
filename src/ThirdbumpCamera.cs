/*
 * Drives the bump scene. Three colour channels drift at different rates, the cube shrinks between
 * 1 and 10 seconds, and the bump strength fades out over the first six seconds. FourthRubberScene
 * loads after SceneTimes.ThirdScene seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ThirdbumpCamera : MonoBehaviour
{
    [SerializeField]
    public Material material;

    public GameObject cube;
    float ra;
    float ga;
    float ba;
    float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        ra += 0.66f * Time.deltaTime;
        // Each channel stays between 1 and 5.
        float rs = 3.0f + 2 * Mathf.Sin(ra);
        
        ba += 0.45f * Time.deltaTime;
        float bs = 3.0f + 2 * Mathf.Sin(ba);

        ga += 0.3f * Time.deltaTime;
        float gs = 3.0f + 2 * Mathf.Sin(ga);


        material.SetFloat("_Red", rs);
        material.SetFloat("_Green", gs);
        material.SetFloat("_Blue", bs);


        if (timer>1f && timer<10f)
        {
            // Each axis loses 2.5 units per second, or about 22.5 over the nine seconds.
            cube.transform.localScale -= new Vector3(2.5f,2.5f,2.5f) * Time.deltaTime;
        }
        if (timer<6f)
        {
            // At t = 0 this gives 0.6. At t = 6, cos(3) ≈ -0.99, so it gives about 0.003, close to
            // the 0.01 used afterwards.
            material.SetFloat("_Bump", 0.3f + 0.3f * Mathf.Cos(timer/2));

        }else{
            material.SetFloat("_Bump", 0.01f);
        }
        if (timer > SceneTimes.ThirdScene){
            SceneManager.LoadScene("FourthRubberScene");
        }
    }
}
