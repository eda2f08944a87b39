using UnityEngine;
using UnityEngine.SceneManagement;

public class FifthCamera : MonoBehaviour
{
    [SerializeField]
    public Material material;
    float timer;
    bool stateSet;
    // Start is called before the first frame update
    void Start()
    {
        material.SetInt("_State", 0);
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // The flag makes _State switch to 1 only once, halfway through the scene, rather than on
        // every later frame.
        if (timer > SceneTimes.FifthScene/2 && ! stateSet){
            stateSet = true;
            material.SetInt("_State", 1);
        }
        if (timer > SceneTimes.FifthScene){
            // The timer keeps running, so this load is requested on every frame until the scene
            // actually changes.
            SceneManager.LoadScene("SixthKiffScene");
        }
    }
}
