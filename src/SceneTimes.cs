/*
 * Holds scene lengths in seconds. The camera scripts compare their own timers against these values
 * to decide when to load the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneTimes : MonoBehaviour
{
    public const float StartScene = 3.5f;
    public const float PresentsScene = 9.5f;
    public const float ThirdScene = 22f;
    public const float FourthScene = 9.5f;
    public const float FifthScene = 12f; // at 12s
    public const float SixthScene = 15f;
    public const float SeventhScene = 25f;
    public const float EndScene = 25f;
}
