/*
 * Spawns a pooled hat at a random x above the screen every speed seconds, adds a Rigidbody so
 * physics drops it, and parents it under HatDrop. While the B_UI countdown reads exactly zero,
 * each child of HatDrop is released every frame.
 */
using UnityEngine;

public class B_DropHat : MonoBehaviour {

    public float border = 6.5f;
    public float speed = 0.1f;
    private float hat_x;
    public GameObject HatDrop;
    private Vector3 point;
    private  string Hat;
    private GameObject Clone;
    private Vector3 endPoint;
    private float step;
    private float TranslateSpeed = 0.2f;
    public B_UI b_UI;
    // Use this for initialization
    void Start()
    {
        // speed is the repeat interval in seconds, so a larger value spawns fewer hats.
        InvokeRepeating("MakeHat", 0f, speed);
        Time.timeScale = 1;
        
    }
	
	// Update is called once per frame
	void Update () {
        if(b_UI.myTime == 0)
        {
            
            int count = HatDrop.transform.childCount;
            Debug.LogError(count);
            for (int j = 0; j < count; j++)
            {
                Pool.Instance.DestroyObj(HatDrop.transform.GetChild(j).gameObject,0);
            }
        }
    }
    void MakeHat()
    {
        hat_x = Random.Range(-1 * border, border);
        point = new Vector3(hat_x, 7.5f, 0);
        endPoint = new Vector3(hat_x, -5.5f, 0);
        // The integer overload excludes 3, so i is 0, 1 or 2, and RedHat comes up one time in
        // three.
        int i = Random.Range(0, 3);
        if (i == 1)
        {
            Hat = "RedHat";
        }
        else 
        {
            Hat = "Hat 1";
        }
       
        Clone = Pool.Instance.MakeCoin(Hat);
        Clone.transform.position = point;
        Clone.AddComponent<Rigidbody>();
        Clone.transform.parent = HatDrop.transform;
    }
}
