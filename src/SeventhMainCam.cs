/*
 * Steps the material's "_State" up by one every six seconds, then loads EndScene after
 * SceneTimes.SeventhScene seconds. Escape quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SeventhMainCam : MonoBehaviour
{
    [SerializeField]
    public Material material;
    float timer;
    // Start is called before the first frame update
    float stateTimer = 0;
    int state = 0;
    void Start()
    {
        material.SetInt("_State", state);
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        stateTimer += Time.deltaTime;

        // FifthScene / 2 is 6 seconds, so within 25 seconds the state reaches 4, at 6, 12, 18 and
        // 24 seconds.
        if (stateTimer > SceneTimes.FifthScene/2)
        {
            state += 1;
            material.SetInt("_State", state);
            // Resetting to 0 drops any time past the threshold, so the steps drift slightly later
            // than exact multiples of six.
            stateTimer = 0;
        }
        
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        if (timer > SceneTimes.SeventhScene)
        {
            SceneManager.LoadScene("EndScene");
        }
    }
}
