/*
 * Keeps one music player alive across scene loads. Awake lets the first copy take the static slot
 * and survive loads, while any later copy destroys its own object; the survivor starts its
 * AudioSource in Start.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicScript : MonoBehaviour
{

 public AudioSource audioData;
     private static MusicScript instance;
     public static MusicScript GetInstance(){
      return instance;
     }

     void Awake(){
         Debug.Log("AWAKE!!!");
       // Destroy is deferred to the end of the frame, so the return is what keeps the duplicate
       // from overwriting instance.
       if (instance != null && instance != this){
         Destroy(this.gameObject);
         Debug.Log(" DESTORY ");
         return;
       }
      Debug.Log("  DONT DESTROY DESTORY ");
       instance = this;
       DontDestroyOnLoad(this.gameObject);
     }
     // Start is called before the first frame update
     void Start()
     {
         audioData = GetComponent<AudioSource>();
         audioData.Play(0);
     }

     // Update is called once per frame
     void Update()
     {
         if (Input.GetKey(KeyCode.Escape))
         {
             Application.Quit();
         }
     }
}
