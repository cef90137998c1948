/*
 * Ends the dodge round when a Hat-tagged collider enters the player's trigger. Touch control is
 * removed, the sprite changes, and a coroutine requests a full-screen Android ad before pausing
 * the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//控制当人物被击中时，暂停游戏
public class pt_PlayerAttack : MonoBehaviour
{
    //判断游戏是否结束
    [HideInInspector]
    public bool isGameOver;
    public Sprite shibai;
    void Start()
    {
        isGameOver = false;
    }

    void Update()
    {

    }

    //人物被击中时的触发事件
    void OnTriggerEnter(Collider co)
    {
        if (co.tag == "Hat")
        {
            // Removing the touch movement script stops touch control during the half-second wait.
            Destroy(this.gameObject.GetComponent<pt_AndroidPlayMove>());
            this.gameObject.GetComponent<SpriteRenderer>().sprite = shibai;
            StartCoroutine(Wait(co.gameObject));
        }
    }
    //游戏暂停协程
    IEnumerator Wait(GameObject co)
    {        //调用广告方法
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call<string>("fullVideo", 0);
        yield return new WaitForSeconds(0.5f);
        Debug.Log("游戏失败");
        // pt_Score polls this flag. The wait ran in scaled time, so it had to finish before
        // timeScale is set to 0 here.
        isGameOver = true;
        Time.timeScale = 0;
    }
}
