/*
 * Shows the game-over panel once WY_MakeHat raises isGameOver. It plays the m2 clip, shows the
 * score and a message picked by the score, and keeps the best score in PlayerPrefs under
 * "MaxScore_wy".
 */
using UnityEngine;
using UnityEngine.UI;

public class WY_UI : MonoBehaviour
{
    public WY_MakeHat WY_M;
    public GameObject panel;
    public Text tex_Score;
    public Text tex_MaxScore;
    /// <summary>
    /// Static, so every instance in the process shares one best score.
    /// </summary>
    private static float maxScore;
    public Text word;
    public GameObject camera;
    private AudioSource audioSourse;
    public AudioClip m2;
    // Use this for initialization
    void Start()
    {
        audioSourse = camera.GetComponent<AudioSource>();
        // A missing key reads as 0, so a first run also starts from 0.
        if (PlayerPrefs.GetFloat("MaxScore_wy") == 0)
            maxScore = 0;
        else
            maxScore = PlayerPrefs.GetFloat("MaxScore_wy");
    }

    // Update is called once per frame
    void Update()
    {
        if (WY_M.isGameOver)
        {
            audioSourse.clip = m2;
            // This runs every frame after game over, so the check keeps the clip from restarting
            // each frame.
            if (!audioSourse.isPlaying)
            {
                audioSourse.Play();
            }
            panel.SetActive(true);
            tex_Score.text = "分数：" + WY_M.layer;
            if (WY_M.layer > maxScore)
            {
                maxScore = WY_M.layer;
                // Saves only when the current score beats the stored best.
                PlayerPrefs.SetFloat("MaxScore_wy", maxScore);
            }
            tex_MaxScore.text = "最高分：" + PlayerPrefs.GetFloat("MaxScore_wy");
            // Messages step up every 2 points: a score of 5 falls in the under-6 band, and 12 or
            // more uses the last one.
            if (WY_M.layer < 2)
            {
                word.text = "要坚强";
            }
            else if (WY_M.layer < 4)
            {
                word.text = "当然是选择原谅她啦";
            }
            else if (WY_M.layer < 6)
            {
                word.text = "别瞎说，我们很相爱的";
            }
            else if (WY_M.layer < 8)
            {
                word.text = "要想生活过得去，\n头上就得带点绿";
            }
            else if (WY_M.layer < 10)
            {
                word.text = "谁没有个过去？\n谁年轻没犯过错？";
            }
            else if (WY_M.layer < 12)
            {
                word.text = "你一个接盘侠有什么资格计较？";
            }
            else
            {
                word.text = "大男人心胸要宽广";
            }
        }

    }
}
