using UnityEngine;

public class CloneCollision : MonoBehaviour
{
    //判断是否碰撞上
    [HideInInspector]
    public static bool isPeng;
    //定义当前克隆碰撞物體的位置
    [HideInInspector]
    public static Vector3 pos;
    //缩放值
    [HideInInspector]
    public static Vector3 sca;
    // Use this for initialization
    void Start()
    {
        // Static fields are shared by all instances and survive reloads; Start resets the flag.
        isPeng = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    //碰撞事件
    void OnCollisionEnter(Collision co)
    {
        if (co.gameObject.tag == "WY_HAT")
        {
            //取当前碰撞位置、缩放值
            pos = co.transform.position;
            sca = co.transform.localScale;
            Debug.Log(co.gameObject.name);
            // The flag is never cleared here, so a reader must reset it after handling.
            isPeng = true;
        }
    }
}
