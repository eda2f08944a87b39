using UnityEngine;
using UnityEngine.SceneManagement;

public class EndCamera : MonoBehaviour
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
        // After EndScene seconds this hands over to EightScene, which then quits after its own 29
        // seconds.
        if (timer > SceneTimes.EndScene)
        {
            SceneManager.LoadScene("EightScene");
        }
    }
}
