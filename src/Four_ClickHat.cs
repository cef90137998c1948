/*
 * On each left click, casts a ray from the main camera up to 200 units against the mask layers. A
 * hit adds one to Four_UI.f_score, plays clickAudio and passes the hit object to
 * Pool.Instance.DestroyObj.
 */
using UnityEngine;

public class Four_ClickHat : MonoBehaviour {

    public LayerMask mask;
    public AudioSource audioSouse;
    public AudioClip clickAudio;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray,out hit,200f,mask))
            {
                Four_UI.f_score++;
                audioSouse.clip= clickAudio;
                audioSouse.Play();
                Pool.Instance.DestroyObj(hit.collider.gameObject, 0);
            }
        }
	}
}
