using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSceneMainCamera : MonoBehaviour
{
    [SerializeField]
    public Material material;
    public float value;
    public float vxa;
    public float vya;
    float musicTimer = 0;
    float timer;
    bool axis = false;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        value+= 0.2f * Time.deltaTime;
        vxa+= 1.2f * Time.deltaTime;
        vya+= 0.79f * Time.deltaTime;
        timer+= Time.deltaTime;
        float vx = 0;
        float vy = 0;

        musicTimer += Time.deltaTime;
        // One beat at 122 BPM is about 0.492 seconds.
        float beat = 60/122f;
        
        // The swizzle is applied only in the last 0.12 seconds before each beat, on X and Y in
        // turn.
        if (musicTimer > beat - 0.12f)
        {
            if (axis) vx = 0.07f;
            else vy = 0.07f;
        }
        if (musicTimer > beat + 0.01)
        {
            // The timer is reset to 0.01 rather than 0, so the period stays about one beat.
            musicTimer = 0.01f;
            axis = !axis;
        }
        
        // value wraps in 0 to 1, but it is not sent to the material.
        if (value > 1) value = 0;
        material.SetFloat("_SwizzleX", vx);
        material.SetFloat("_SwizzleY", vy);

        if (timer > SceneTimes.StartScene){
            SceneManager.LoadScene("PresentsScene");
        }
    }
}
