/*
 * Runs one round of the coin-catching mode. On start it resets the shared state kept in
 * Four_DestroyHat, hides the end panel, requests an Android banner and schedules two repeating
 * spawners. MakeHat drops a single coin often, while MakeHat2 now and then drops a column of nine.
 * Every coin comes from Pool.Instance.MakeCoin under a kind name of "1" to "5". Each one gets its
 * own gravity-free Rigidbody and a random x position.
 */
using UnityEngine;

//控制做出硬币的人
public class Four_MakeHat : MonoBehaviour
{
    public GameObject AddCircle;
    public GameObject Panel;
    //限制硬币出现时间
    public float jishi;
    //帽子出现时间
    private float timeRate;
	// Use this for initialization
	void Start () {
        // Four_DestroyHat keeps its list, counter and game-over flag in static fields, which
        // outlive a scene reload, so they are reset here before any coin spawns.
        Four_DestroyHat.myList.Clear();
        Four_DestroyHat.i = 0;
        Four_DestroyHat.isOver = false;
        Debug.Log("重新开始");
        Panel.SetActive(false);
        jishi = 5;
        // InvokeRepeating reads timeRate at the moment of the call, so reassigning it two lines
        // later leaves this schedule alone. Single coins come every 0.3 to 0.5 seconds from one
        // second in, and that interval stays fixed for the whole round.
        timeRate = Random.Range(0.3f, 0.5f);
        InvokeRepeating("MakeHat", 1, timeRate);
        // The burst spawner starts after five seconds and repeats every 5 to 6 seconds, an
        // interval that is also chosen once per round.
        timeRate = Random.Range(5f, 6f);
        InvokeRepeating("MakeHat2", 5, timeRate);
        //显示广告
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Asks the current Android activity to run its showBanner method with argument 0; these
        // Java interop calls need an Android runtime.
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call<string>("showBanner", 0);
    }
	
	void Update () {
		
	}
    //创建一个硬币
    void MakeHat() {
        //产生1-5的随机值，选择硬币种类
        int kind = Random.Range(1, 6);
        // The number also serves as the Resources prefab name the pool loads and as the prefix of
        // the pooled object's name.
        GameObject m_hat = Pool.Instance.MakeCoin(kind.ToString());
        //给硬币添加刚体，不受重力
        m_hat.AddComponent<Rigidbody>();
        // The pool's recycling removes the Rigidbody before deactivating a coin, so each spawn,
        // reused or new, adds its own; with gravity off the body does not fall by itself.
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        //把硬币的出现位置设为x随机、高11的点
        float s_x = Random.Range(-9, 6.5f);
        // Because 6.5f is a float, the float overload is used, giving x anywhere from -9 to 6.5.
        m_hat.transform.position = new Vector3(s_x, 11, 0);
    }
    /// <summary>
    /// Spawns nine coins in one call, each with its own random kind and x, at heights 11, 15, 17,
    /// 19, 13, 21, 23, 25 and 27, so they sit stacked at different heights instead of in one row.
    /// </summary>
    void MakeHat2()
    {
        //产生1-5的随机值，选择硬币种类
        int kind = Random.Range(1, 6);
        GameObject m_hat = Pool.Instance.MakeCoin(kind.ToString());
        //给硬币添加刚体，不受重力
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        //把硬币的出现位置设为x随机、高11的点
        float s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 11, 0);

        // From here on the same variables are reused; each block repeats the steps above and
        // changes only the height.
        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 15, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 17, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 19, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 13, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 21, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 23, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 25, 0);

        kind = Random.Range(1, 6);
        m_hat = Pool.Instance.MakeCoin(kind.ToString());
        m_hat.AddComponent<Rigidbody>();
        m_hat.GetComponent<Rigidbody>().useGravity = false;
        s_x = Random.Range(-9, 6.5f);
        m_hat.transform.position = new Vector3(s_x, 27, 0);
    }
}
