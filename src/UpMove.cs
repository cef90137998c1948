/*
 * Each button press copies the background prefab one step higher and records the camera and hat
 * positions. Update then raises both by three times WY_MH.s_y from those positions, but only after
 * the first press and only while WY_MH.camMove is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpMove : MonoBehaviour
{
    public WY_MakeHat WY_MH;
    public GameObject Camera;
    public GameObject Hat;
    public GameObject Background;
    //当前相机位置
    Vector3 curCam;
    //当前万用帽位置
    Vector3 curHat;
    //当前开始界面位置
    Vector3 curBack;
    //控制相机移动速度
    public float speed = 2;
    float step;
    Vector3 velo = Vector3.zero;
    int i = 1;//记录按了i多少次按钮
    bool isMove;//控制相机移动
    bool isMove2;//控制万用帽移动
    bool isMove3;
    float y;
    // Use this for initialization
    void Start()
    {
        isMove = false;
        isMove2 = false;
    }

    // Update is called once per frame
    void Update()
    {
        //按一次按钮就让相机和万用帽上移3*y个单位
        //第一次按下不移动，而且在消除动作结束后才开始移动
        if (isMove == true && i > 2 && WY_MH.camMove == false)
        {
            // Movement stops on the first frame at or past the target, so the final position can
            // overshoot by up to one frame's step of speed times deltaTime.
            if (Camera.transform.position.y < curCam.y + 3*y)
            {
                Camera.transform.Translate(Vector3.up * speed * Time.deltaTime);
            }
            else
            {
                isMove = false;
            }
        }
        if (isMove2 == true && i > 2 && WY_MH.camMove == false)
        {
            if (Hat.transform.position.y < curHat.y + 3*y)
            {
                Hat.transform.Translate(Vector3.up * speed * Time.deltaTime);
            }
            else
            {
                isMove2 = false;
            }
        }

    }
    //按下按钮执行
    public void DownButton2()
    {
        // s_y is copied at press time, so changes to it during a move do not alter that move's
        // target.
        y = WY_MH.s_y;
        GameObject background = Instantiate(Background);
        // Example: the first press places the copy at 13.76 + 13.7 = 27.46 and sets i to 2, which
        // Update still ignores. The second press places it at 41.16 and sets i to 3, which enables
        // movement.
        background.transform.position = new Vector3(0, 13.76f + 13.7f*i , 0);
        i++;
        curCam = Camera.transform.position;
        curHat = Hat.transform.position;
        curBack = Background.transform.position;
        isMove = true;
        isMove2 = true;
        isMove3 = true;

    }

}
