/*
 * Passes its own object to Pool.Instance.DestroyObj, with no delay, when it touches an object
 * tagged Hat or named Cube or Player.
 */
using UnityEngine;

public class B_Destroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider co)
    {
        if(co.tag=="Hat")
        {
            Debug.Log("碰到了");
            Pool.Instance.DestroyObj(gameObject, 0);
        }
        if (co.name == "Cube")
        {
            Pool.Instance.DestroyObj(gameObject, 0);
        }
        if (co.name == "Player")
        {
            Pool.Instance.DestroyObj(gameObject, 0);
        }
    }
}
