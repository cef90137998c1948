using UnityEngine;

public class AudioManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Mute follows the shared SlienceAudio.isAudio flag every frame, so toggling the flag
        // anywhere takes effect on the next frame.
        if (SlienceAudio.isAudio)
        {
            GetComponent<AudioSource> ().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }
	}
}
