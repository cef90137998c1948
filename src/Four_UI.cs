/*
 * Shows the running score of the coin mode every frame. Once Four_DestroyHat.isOver is set, it
 * plays the end clip, opens the end panel and records a new best under the PlayerPrefs key
 * MaxScore_f.
 */
using UnityEngine;
using UnityEngine.UI;

//控制各种UI
public class Four_UI : MonoBehaviour
{
    //分数保存
    public static int f_score;
    //现在分数
    public Text tex;
    private AudioSource audioSourse;
    public AudioClip m2;
    //结束时弹出的界面
    public GameObject panel;
    //最高分
    private static float f_max;
    //场景相机
    public GameObject camera;
    //展示最高分和本次分数
    public Text MaxScore_f;
    public Text CurTex;
    void Start()
    {
        //获取音乐播放组件
        audioSourse = camera.GetComponent<AudioSource>();
        //初始分数为0
        f_score = 0;
        //如果为第一次开始，最高分就为0，否则显示保存过的最高分
        if (PlayerPrefs.GetFloat("MaxScore_f") == 0)
        {
            // PlayerPrefs.GetFloat returns 0 for a missing key, so both branches leave f_max
            // holding either the saved best or 0.
            f_max = 0;
        }
        else
        {
            f_max = PlayerPrefs.GetFloat("MaxScore_f");
        }
    }

    void Update()
    {
        tex.text = "分数：" + f_score;
        //当游戏结束
        if(Four_DestroyHat.isOver == true)
        {
            audioSourse.clip = m2;
            // Update keeps running this block every frame after the round ends; the isPlaying
            // check stops the clip from restarting on each frame.
            if (!audioSourse.isPlaying)
            {
                audioSourse.Play();
            }
            panel.SetActive(true);
            float CurScore = f_score;
            CurTex.text = "分数：" + CurScore;
            //如果最高分小于现在分数，保存现在分数
            if (CurScore > f_max)
            {
                // Example: with a saved best of 12 and a score of 15, 15 is stored; a later frame
                // compares 15 with 15 and writes nothing more.
                f_max = CurScore;
                PlayerPrefs.SetFloat("MaxScore_f", f_max);
            }
            MaxScore_f.text = "最高分:" + PlayerPrefs.GetFloat("MaxScore_f");
            Debug.Log("收到结束");
        }
    }
}
