using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the clear sound 0.5 s after Four_DestroyHat raises isAudio.
/// </summary>
public class Four_Audio : MonoBehaviour {

    public AudioSource audioSource;
    public AudioClip clip;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	     if(Four_DestroyHat.isAudio)
         {
             StartCoroutine(Wait());
             // The flag is cleared at once so only one coroutine starts per clear.
             Four_DestroyHat.isAudio = false;
         }
	}
    IEnumerator Wait()
    {
        // WaitForSeconds uses scaled time, so the sound never plays while the game is paused.
        yield return new WaitForSeconds(0.5f);
        audioSource.clip = clip;
        audioSource.Play();
    }
}
