/*
 * When pt_PlayerAttack reports game over, takes the number shown in the timer text as the score.
 * It saves that score under MaxScore_pt if it beats the best and opens the end panel with a
 * message picked by score band. Bands are five points wide, so a score of 12 falls in the third.
 * The block runs every frame after game over, because Update continues while Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;

//控制显示的分数和程序结束界面
public class pt_Score : MonoBehaviour
{
    //是否游戏结束
    public pt_PlayerAttack pt_PA;
    //计时器
    public Text timeText;
    //结束界面显示的分数
    public Text Score;
    //结束界面显示的文本
    public Text word;
    //暂停界面
    public GameObject panel;
    //最高分
    private static float max;
    public Text MaxScore;
    public GameObject camera;
    private AudioSource audioSourse;
    public AudioClip m2;
    //结束时获得的现在分数
    private float time;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        audioSourse = camera.GetComponent<AudioSource>();
        Debug.Log(PlayerPrefs.GetFloat("MaxScore_pt"));
        // PlayerPrefs.GetFloat gives 0 for a missing key, so max ends up as either the saved best
        // or 0.
        if (PlayerPrefs.GetFloat("MaxScore_pt") == 0)
        {
            max = 0;
        }
        else
        {
            max = PlayerPrefs.GetFloat("MaxScore_pt");
        }
    }

    // Update is called once per frame
    void Update()
    {
        //如果游戏结束
        if (pt_PA.isGameOver)
        {
            // The clip is set every frame, and the isPlaying check keeps it from restarting.
            audioSourse.clip = m2;
            if (!audioSourse.isPlaying)
            {
                audioSourse.Play();
            }
            //计时器的分数赋给现分数
            time = float.Parse(timeText.text);
            //结束界面显示当前分数
            Score.text = "分数：" + time;
            //最高分如果小于现分数，保存现分数
            if (time > max)
            {
                // Example: with a saved best of 18 and a score of 22, 22 is stored; later frames
                // find 22 equal to max and skip the write.
                max = time;
                PlayerPrefs.SetFloat("MaxScore_pt", max);
            }
            //结束界面显示最高分数
            MaxScore.text = "最高分:" + PlayerPrefs.GetFloat("MaxScore_pt");
            //打开暂停界面
            panel.SetActive(true);
            //根据游戏分数显示不同的结束文本
            if (time < 5)
                word.text = "要坚强";
            else if (time < 10)
                word.text = "当然是选择原谅她啦";
            else if (time < 15)
                word.text = "别瞎说，我们很相爱的";
            else if (time < 20)
                word.text = "要想生活过得去，\n头上就得带点绿";
            else if (time < 25)
                word.text = "谁没有个过去？\n谁年轻没犯过错？";
            else if (time < 30)
                word.text = "你一个接盘侠有什么资格计较？";
            else
                word.text = "大男人心胸要宽广";
        }
    }
}
