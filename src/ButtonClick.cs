/*
 * Handles the menu, mode-selection, pause and restart buttons. Most handlers first play the click
 * clip from the Canvas AudioSource, then show or hide a panel, change Time.timeScale or change
 * scene. Mode choices store a scene key in the static Four_Globe.loadName and load the scene named
 * test, while the Again variants load a scene by name directly. Several handlers also call a named
 * method on the current Android activity through the Java bridge.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick : MonoBehaviour
{
    public GameObject Canvas;
    AudioSource audioSourse;
    public AudioClip audioClip;
    public Button btn;
    public GameObject Panel_xuanguan, Panel_shuoming, Panel_zhizuo, Panel_zuigao, Panel_Stop;
    public Four_DestroyHat F_DH;
    public B_UI b_UI;

    void Start()
    {
        // The clip is set once here, so every later Play in this class plays audioClip.
        audioSourse = Canvas.GetComponent<AudioSource>();
        audioSourse.clip = audioClip;
        Debug.Log("qqc------:" + gameObject.name);
        // GameObject.Find sees only active objects, while Transform.Find also finds an inactive
        // child, so the parent named GameObject must be active for this lookup to work.
        GameObject.Find("GameObject").transform.Find("Panel_zhizuo").gameObject.SetActive(false);
    }
    void Update()
    {

    }

    //——————————————————————————唯一按钮|声音按钮— — — — — — — — — — — — — — — —— –—
    public void putongyouxi_01()
    {
        audioSourse.Play();
        Panel_xuanguan.SetActive(true);
    }

    ////——————————————————————————选择游戏界面按钮— — — — — — — — — — — — — — — —— –—
    //选择愿赌
    public void yuanliangkaishi()
    {


       
        audioSourse.Play();
        // loadName is static, so it keeps its value through the scene load and code in test can
        // read it.
        Four_Globe.loadName = "21_2B";
        Application.LoadLevel("test");

        
       

    }
    //选择不愿赌
    public void juebuyuanliang()
    {
       
        audioSourse.Play();
        Four_Globe.loadName = "11_putong";
        Application.LoadLevel("test");
    }
    //选择用洗牌游戏
    public void wenyiyouxi_01()
    {
        audioSourse.Play();
        // Resets the time scale and the CloneCollision.isPeng flag before loading, because statics
        // keep their values across scenes and a paused round leaves timeScale at 0.
        Time.timeScale = 1;
        CloneCollision.isPeng = false;
        Debug.Log("点击成功");
        Four_Globe.loadName = "31";
        Application.LoadLevel("test");
    }
    //选择用消灭苹果脸游戏
    public void Byouxi_01()
    {
        // Calls showBanner with 0 on the current Unity Android activity; this bridge works only in
        // an Android build.
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showBanner", 0);
        
        audioSourse.Play();
        Four_Globe.loadName = "41";
        Application.LoadLevel("test");
    }


    ////——————————————————————————其他按钮— — — — — — — — — — — — — — — —— –—
    public void Again()
    {
        audioSourse.Play();
        Time.timeScale = 1;
        // Reloads scene 11_putong directly rather than going through test and loadName.
        Application.LoadLevel("11_putong");
    }
    public void Back()
    {
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showBanner", 0);
        Time.timeScale = 1;
        audioSourse.Play();
        Four_Globe.loadName = "01";
        Application.LoadLevel("test");
        Debug.Log("点击成功");
    }
    public void Again_2()
    {
        audioSourse.Play();
        b_UI.myTime = 20;
        Time.timeScale = 1;
        Application.LoadLevel("21_2B");
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showBanner", 0);
    }
    public void Again_3()
    {
        audioSourse.Play();
        Time.timeScale = 1;
        CloneCollision.isPeng = false;
        btn.enabled = true;
        Debug.Log("点击成功");
        Application.LoadLevel("31");
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showBanner", 0);
    }
    public void Again_4()
    {
        audioSourse.Play();
        Time.timeScale = 1;
        Application.LoadLevel("41");
    }
    public void Exit()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
    public void ZhiZuo()
    {
        // Only calls showReward on the activity; unlike most other handlers, it plays no click
        // sound.
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showReward", 0);
    }
    public void BangZhu()
    {
        audioSourse.Play();
        Panel_shuoming.SetActive(true);
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showChap", 0);
    }
    public void ZuiGao()
    {
        audioSourse.Play();
        Panel_zuigao.SetActive(true);
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showChap", 0);
    }
    public void Close_XZ()
    {
        audioSourse.Play();
        Panel_xuanguan.SetActive(false);
    }
    public void Close_ZZ()
    {
        audioSourse.Play();
        Panel_shuoming.SetActive(false);
    }
    public void Close_Zzuo()
    {
        audioSourse.Play();
        Panel_zhizuo.SetActive(false);
    }
    public void Close_ZG()
    {
        audioSourse.Play();
        Panel_zuigao.SetActive(false);
    }
    public void Stop()
    {
        audioSourse.Play();
        // A timeScale of 0 halts physics, deltaTime-based movement and InvokeRepeating timers
        // until jixu sets it back to 1.
        Time.timeScale = 0;
        Panel_Stop.SetActive(true);
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showChap", 0);
    }
    public void jixu()
    {
        audioSourse.Play();
        Time.timeScale = 1;
        Panel_Stop.SetActive(false);
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>
                ("currentActivity").Call<string>("showBanner", 0);
    }
}
