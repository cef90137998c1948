/*
 * Stacks caught hats on the player: an object tagged Hat adds a pooled hat one step higher under
 * hatPlace, and an object tagged RadHat clears the stack. The counter i is both the stack height
 * and the score B_Score reads.
 */
using UnityEngine;

public class B_AddHat : MonoBehaviour {

    public GameObject hatPlace;
    [HideInInspector]
    public int i;
    private Vector3 coPos;
	// Use this for initialization
	void Start () {
        // Restores normal speed, since the end-of-round code in B_Score sets the time scale to
        // zero.
        Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerEnter(Collider co)
    {

        if (co.tag ==  "Hat")
        {
            GameObject hat = Pool.Instance.MakeCoin("addHat");
            hat.transform.parent = hatPlace.transform;
            // The new hat sits at y = 1.5 + 1.5 * i (i = 2 gives 4.5), and the collider centre
            // moves there so later catches register at the top of the stack.
            hat.transform.localPosition = new Vector3(0, 1.5f + i * 1.5f, 0);
            coPos = new Vector3(0, 1.5f + i * 1.5f, 0);
            GetComponent<BoxCollider>().center = coPos;
            hat.GetComponent<SpriteRenderer>().sortingOrder = 6+i;
            i++;
            
        }
        else if (co.tag == "RadHat")
        {
            
            int count = hatPlace.transform.childCount;
            Debug.LogError(count);
            for(int j=0;j<count;j++)
            {
                Pool.Instance.DestroyObj(hatPlace.transform.GetChild(j).gameObject,0);
            }
            i = 0;
            coPos = new Vector3(0, 0, 0);
            GetComponent<BoxCollider>().center = coPos;

        }
 

    }
    void dele()
    {
        
    }
}
