using UnityEngine;
using UnityEngine.SceneManagement;

public class SixthCamera : MonoBehaviour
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
        // Euler angles read back from the quaternion can be normalised differently each frame, but
        // subtracting a small step still spins the camera steadily.
        Vector3 angles = transform.rotation.eulerAngles;

        // Rotation rate is in degrees per second for each axis.
        angles -= new Vector3(10f,19f,21) * Time.deltaTime;
        transform.rotation= Quaternion.Euler(angles);

        timer += Time.deltaTime;
        if (timer > SceneTimes.SixthScene)
        {
            SceneManager.LoadScene("SeventhScene");
        }
    }
}
