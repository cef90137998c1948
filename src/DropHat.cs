using UnityEngine;

public class DropHat : MonoBehaviour
{
    //横坐标随机值
    private float hat_x;
    //定义初始下落点
    private Vector3 point;
    //绿帽子名字
    private string Hat;
    //克隆
    private GameObject Clone;
    //定义结束点
    private Vector3 endPoint;
    //每帧移动的距离
    private float step;
    //帽子出现速度
    public float speed = 0.1f;
    //帽子移动速度
    private float TranslateSpeed = 0.2f;
    //x轴上下落边界
    public float border = 6.5f;
    // Use this for initialization
    void Start()
    {
        // speed is the spawn interval in seconds, so a larger value spawns fewer hats.
        InvokeRepeating("MakeHat", 0, speed);
    }

    // Update is called once per frame
    void Update()
    {
    }
    void MakeHat()
    {
        // Spawn x stays within [-border, border], matching the player's ±6.5 limit by default.
        hat_x = Random.Range(-1 * border, border);
        point = new Vector3(hat_x, 7.5f, 0);
        endPoint = new Vector3(hat_x, -5.5f, 0);
        Hat = "Hat";
        Clone = Pool.Instance.MakeCoin(Hat);
        Clone.transform.position = point;
        // Added each spawn because Pool removes the Rigidbody when it recycles an object.
        Clone.AddComponent<Rigidbody>();
        Clone.GetComponentInChildren<SpriteRenderer>().sortingOrder = 7;
    }
}
