/*
 * Drives one falling hat in a stacking game where all hats share the static stack myList and its
 * height i. A hat falls until it touches the Floor trigger, then joins the stack and slides to its
 * slot. On landing, runs of three or more same-tagged hats are removed and scored n * (n - 1).
 * With 17 hats stacked and no run that can be cleared, the round ends by setting isOver and
 * freezing time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Four_DestroyHat : MonoBehaviour {
    public GameObject AddCircle;
    Vector3 curpos;
    Vector3 endpos;
    private int speed = 7;
    /// <summary>
    /// Shared stack height. Hat k of myList slides to y = -1.7 + 0.5 * k and gets sorting order k +
    /// 5.
    /// </summary>
    public static int i = 0;
    public static List<GameObject> myList = new List<GameObject>();

    private int zonggeshu;
    [HideInInspector]
    public static bool isOver;
    public static bool isAudio;
	// Use this for initialization
	void Start () {
        zonggeshu = 17;
        isOver=false;
        isAudio = false;
       
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(transform.up * speed * Time.deltaTime * -1);
	}
    void OnTriggerEnter(Collider co)
    {
        if (co.tag == "RedHat" || co.tag == "GreenHat" || co.tag == "OrangeHat" || co.tag == "BlueHat" || co.tag == "YellowHat")
        {
            // Both hats must still be falling (layer 8; landing switches this hat to Default) for
            // this hat to release itself.
            if (gameObject.layer == 8 && co.gameObject.layer == 8)
            {
                Pool.Instance.DestroyObj(this.gameObject, 0);
            }
        }
        if (co.tag == "Floor")
        {
            gameObject.layer = LayerMask.NameToLayer("Default");
            myList.Add(gameObject);
            speed = 0;
            
            curpos = co.gameObject.transform.position;
            // The slot uses the height before the increment. For example, the 4th hat (i = 3) goes
            // to y = -0.2.
            endpos = new Vector3(8.8f,-1.7f+i*0.5f,0);
            GetComponent<SpriteRenderer>().sortingOrder = i + 5;
            i++ ;
            StartCoroutine(MoveToPosition());
            if (i==zonggeshu)
            {
               

               
                GameObject top = myList[i - 1];
                GameObject second = myList[i - 2];
                GameObject third = myList[i - 3];
                GameObject fourth = myList[i - 4];
                // Counts down from the fourth hat from the top; n is how many top hats matched
                // when a hat with a different tag is found.
                if (top.tag == second.tag && top.tag == third.tag)
                {
                    for (int n = 3; n < zonggeshu; n++)
                    {
                        GameObject cc = myList[i - n - 1];
                        if (top.tag == cc.tag)
                        {
                            if (n == zonggeshu - 1)
                            {
                                // The bottom hat matches too, so the run is the whole stack.
                                n++;
                                for (int n2 = 0; n2 < n; n2++)
                                {
                                    Pool.Instance.DestroyObj(myList[i - 1 - n2], 0.5f);
                                    myList.RemoveAt(i - 1 - n2);
                                }
                                isAudio = true;
                                Four_UI.f_score += n * (n - 1);
                                i -= n;
                                GetComponent<SpriteRenderer>().sortingOrder = i + 4;
                                Debug.LogError("n2=" + n);

                                break;
                            }
                            
                        }
                        else
                        {
                            // Removes from the top down, so each RemoveAt takes the current last
                            // item. For example, with four matching hats on top and a different
                            // fifth, n = 4 removes indices 16 to 13, adds 12 points and leaves i =
                            // 13.
                            for (int n3 = 0; n3 < n; n3++)
                            {
                                Pool.Instance.DestroyObj(myList[i - 1 - n3], 0.5f);
                                myList.RemoveAt(i - 1 - n3);
                                Debug.LogError("n3=" + n);
                            }
                            Debug.LogError("n=" + n);
                            Four_UI.f_score += n * (n - 1);
                            isAudio = true;
                            i -= n;
                            GetComponent<SpriteRenderer>().sortingOrder = i + 4;
                            break;
                        }
                    }
                }
                else if (!(fourth.tag == second.tag && second.tag == third.tag))
                {
                    StartCoroutine(Wait2());
                    Debug.Log("结束");
                }


            }
            // Scans from the bottom for three equal tags in a row and extends the run upward. A
            // run is cleared only when a hat with another tag lies above it, so a run at the very
            // top waits for a later landing.
            if (i > 3)
            {
                for (int n = 0; n < i - 2; n++)
                {
                    GameObject a = myList[n];
                    GameObject b = myList[n + 1];
                    GameObject c = myList[n + 2];
                    if (a.tag == b.tag && a.tag == c.tag)
                    {
                        for (int n2 = 3; n2 < myList.Count - n; n2++)
                        {
                            GameObject cc = myList[n + n2];
                            if (a.tag == cc.tag)
                            {
                                    continue;
                            }
                            else
                            {
                                Vector3 ep = myList[n].transform.position;
                                // Each RemoveAt(n) shifts the rest down, so n2 calls remove the
                                // whole run. For example, with [R,G,G,G,B] and B landing, n = 1
                                // and n2 = 3, which gives six points and sets i to 2.
                                for (int n3 = 0; n3 < n2; n3++)
                                {
                                    Pool.Instance.DestroyObj(myList[n], 0.6f);
                                    myList.RemoveAt(n);                       
                                }
                                isAudio = true;
                                // After 0.5 s this landed hat slides to ep, the old position of
                                // the run's bottom hat, and fills the gap.
                                StartCoroutine(Wait(ep));
                                Debug.Log(gameObject.name);
                                Debug.Log(myList[n].transform.position);
                                Four_UI.f_score += n2 * (n2 - 1);
                                i -= n2;
                                // Keeps the k + 5 rule for the hat now at index i - 1.
                                GetComponent<SpriteRenderer>().sortingOrder = i + 4;
                                break;
                            }
                            
                        }

                    }
                }
            }
        }
    }
    IEnumerator MoveToPosition()
    {
        
        // MoveTowards returns the target exactly once it is within reach, so the exact comparison
        // ends the loop; the 28 units per second step is scaled by deltaTime.
        while(transform.localPosition!=endpos)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, endpos, 28 * Time.deltaTime);
            yield return 0;
        }
    }
    IEnumerator Wait(Vector3 ep)
    {
        
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(MoveToPosition2(ep));
    }
    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.6f);
        isOver = true;
        Time.timeScale = 0;
    }
    IEnumerator MoveToPosition2(Vector3 ep)
    {
        
        while (transform.localPosition != ep)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, ep, 50 * Time.deltaTime);
            yield return 0;
        }
    }
}
