/*
 * Drives the presents scene. The material's "_Size" pulses every frame, the presents object gives
 * way to pippel05 after five seconds, and the scene moves on after SceneTimes.PresentsScene
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PresentMainCamera : MonoBehaviour
{
    [SerializeField]
    public GameObject presents;
    public GameObject pippel05;
    public Material material;
    float a;
    float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
        pippel05.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        a += 5.0f * Time.deltaTime;
        // The value swings between 11 and 39; a grows by 5 per second, so one full pulse takes
        // about 1.26 seconds.
        float kala1size = 25 + 14 * Mathf.Sin(a);

        timer += Time.deltaTime;

        // This runs on every frame after five seconds, not only once.
        if (timer > 5.0f)
        {
            presents.SetActive(false);
            pippel05.SetActive(true);
        }

        material.SetFloat("_Size", kala1size);
        if (timer > SceneTimes.PresentsScene)
        {
            SceneManager.LoadScene("ThirdbumpScene");
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
