using UnityEngine;
using UnityEngine.SceneManagement;

public class FourthCamera : MonoBehaviour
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
        // Escape is checked after the scene switch, so it still quits on the frame the switch is
        // requested.
        if (timer > SceneTimes.FourthScene){
            SceneManager.LoadScene("FifthHuoraScene");
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
