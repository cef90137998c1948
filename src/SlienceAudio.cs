/*
 * Tracks a mute flag in a static field, which survives scene loads, and keeps the button's icon in
 * step with it.
 */
using UnityEngine;
using UnityEngine.UI;

//控制音量开关
public class SlienceAudio : MonoBehaviour
{
    public GameObject btn;
    public Sprite shengyin1;
    public Sprite shengyin2;
    public static bool isAudio = true;
    void Start()
    {
        // shengyin1 stands for the flag being on and shengyin2 for off.
        if (isAudio)
        {
            btn.GetComponent<Image>().sprite = shengyin1;
        }
        else
        {
            btn.GetComponent<Image>().sprite = shengyin2;
        }
    }
    void Awake()
    {

    }
    void Update()
    {

    }
    public void Slience()
    {
        if (isAudio)
        {
            isAudio = false;
        }
        else
        {
            isAudio = true;
        }
        Debug.Log(btn.GetComponent<Image>().sprite);
        // The icon is swapped based on its current sprite rather than the flag, so it stays
        // matched only because Start set it from the flag.
        if (btn.GetComponent<Image>().sprite == shengyin1)
        {
            btn.GetComponent<Image>().sprite = shengyin2;
        }
        else
        {
            btn.GetComponent<Image>().sprite = shengyin1;
        }
        Debug.Log(isAudio);

    }
}
