using UnityEngine;

public class HatDestroy : MonoBehaviour
{
    public Sprite red;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //触发事件
    void OnTriggerEnter(Collider co)
    {
        //碰撞到硬币时销毁该子弹
        if (co.tag == "Hat")
        {
            Debug.Log("碰到了");
            // Returning to the pool deactivates this object, but the checks below still run in the
            // same call.
            Pool.Instance.DestroyObj(this.gameObject, 0);     }
        //碰撞到边界时销毁该子弹
        if (co.name == "Cube")
        {
            Pool.Instance.DestroyObj(this.gameObject, 0);
        }
        //射击到人时，不再下落
        if (co.name == "Player")
        {
            // Kinematic stops physics from moving it, so it rests on the player instead of falling
            // through.
            this.GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
