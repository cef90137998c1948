/*
 * Shows the end-of-round panel once the B_UI countdown reaches zero: it plays clip m2, freezes
 * time, shows the hat count taken from B_AddHat.i and keeps the best count in PlayerPrefs under
 * MaxScore_b.
 */
using UnityEngine;
using UnityEngine.UI;
public class B_Score : MonoBehaviour {



    public B_UI b_UI;
    public GameObject panel,Camera;
    private int hatNum;
    public B_AddHat b_AH;
    public Text hatCount,word,MaxScore;
    private static float max2;
    private AudioSource audioSource;
    public AudioClip m2;
    // Use this for initialization
    void Start () {
        audioSource = Camera.GetComponent<AudioSource>();
        
       
            // GetFloat gives 0 for a missing key, so a first run starts with a best of 0.
            if (PlayerPrefs.GetFloat("MaxScore_b") == 0)
            {
                max2 = 0;
            }
            else
            {
                max2 = PlayerPrefs.GetFloat("MaxScore_b");
            }

    }
	
	// Update is called once per frame
	void Update () {
        if (b_UI.myTime == 0)
        {
                audioSource.clip = m2;
                // This block runs every frame while the timer reads zero; the isPlaying check
                // keeps the clip from restarting each frame.
                if (!audioSource.isPlaying)
                {
                    audioSource.Play();
                }
            
            
            
            
            
            Time.timeScale = 0;
            hatNum = b_AH.i;
            panel.SetActive(true);
            hatCount.text = "数量：" + hatNum;
           
            // Only a strictly higher count is saved, so a tie keeps the stored value.
            if (hatNum > max2)
            {
                max2 = hatNum;
                PlayerPrefs.SetFloat("MaxScore_b", max2);
                
            }
            MaxScore.text = "最高分：" + PlayerPrefs.GetFloat("MaxScore_b");
        }
           
        // The message is picked from fixed bands every frame. For example, 6 hats fails the < 5
        // test and passes < 8, giving the third text.
        if (hatNum < 3)
        {
            word.text = "要坚强";
        }
        else if (hatNum < 5)
        {
            word.text = "当然是选择原谅她啦";
        }
        else if (hatNum < 8)
        {
            word.text = "别瞎说，我们很相爱的";
        }
        else if (hatNum < 10)
        {
            word.text = "要想生活过得去，\n头上就得带点绿";
        }
        else if (hatNum < 13)
        {
            word.text = "谁没有个过去？\n谁年轻没犯过错？";
        }
        else if (hatNum < 15)
        {
            word.text = "你一个接盘侠有什么资格计较？";
        }
        else
        {
            word.text = "大男人心胸要宽广";
        }
        
    }
}
