using UnityEngine;
using UnityEngine.SceneManagement;

public class EightCamera : MonoBehaviour
{
    float timer;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
        // Last scene in the chain: after 29 seconds the program exits instead of loading another
        // scene.
        if (timer > 29f)
        {
            Application.Quit();
        }
    }
}
