/*
 * Loads the scene named in Four_Globe.loadName asynchronously and mirrors its progress on a slider
 * and a percentage label.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class testLoading : MonoBehaviour
{
    //计时器
    private float time;
    //进度条
    public Slider progressSlider;
    public Text tex;
    private AsyncOperation async;
    int progress;
    private float fps = 10;
    // Use this for initialization
    void Start()
    {
        // The coroutine assigns async before its first yield, so async is set before the first
        // Update runs.
        StartCoroutine(loadScene());
    }
    IEnumerator loadScene()
    {
        async = Application.LoadLevelAsync(Four_Globe.loadName);
        yield return async;
    }
    // Update is called once per frame
    void Update()
    {
        // Example: a progress of 0.5 shows 50%, and 0.85 or more is shown as 100%.
        if (async.progress < 0.85f)
        {
            progress = (int)(async.progress * 100);
        }
        else
        {
            progress = 100;
        }
        progressSlider.value = progress / 100f;
        tex.text = progress + "%";
        Debug.Log("loadprogress" + progress);
    }
}
