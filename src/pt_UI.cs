using UnityEngine;
using UnityEngine.UI;

public class pt_UI : MonoBehaviour
{
    //计时器的值
    private float myTime;
    //计时器的分数
    public Text timeText;
    // Use this for initialization
    void Start()
    {
        //计时器开始调用TimeNum方法
        InvokeRepeating("TimeNum", 0, 1);
    }

    // Update is called once per frame
    void Update()
    {
        // Shows an integer count such as "7", which pt_Score parses back as the score.
        timeText.text = myTime.ToString();
    }
    void TimeNum()
    {
        myTime++;
    }
}
