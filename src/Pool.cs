/*
 * Keeps every object it creates in a dictionary and hands an inactive one out again before loading
 * a new copy from Resources. Instance is set in Start, so it is null until then. DestroyDelay
 * removes an object's Rigidbody and deactivates it, which makes the object available to MakeCoin
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//硬币池
public class Pool : MonoBehaviour
{

    private static Pool _instance;
    //硬币池字典，字符串为半球的名字，gameobject为半球对象
    private Dictionary<string, GameObject> CoinDic;
    public static Pool Instance
    {
        get { return _instance; }
    }
    // Use this for initialization
    void Start()
    {
        _instance = this;
    }
    //生成半球
    public GameObject MakeCoin(string name)
    {
        //用一个空gameobject存储新对象
        GameObject newCoin = null;
        //如果半球池还是空的则创建新半球池
        if (CoinDic == null)
        {

            CoinDic = new Dictionary<string, GameObject>();
        }
        //池子如果是空的
        if (CoinDic.Count == 0)
        {
            //加载半球预设
            GameObject coinPro = Resources.Load<GameObject>(name);
            //复制
            newCoin = Instantiate(coinPro);
            //改名，用当前半球池字典的个数
            newCoin.name = name + CoinDic.Count;
            //添加到字典，正好和改名一致
            CoinDic.Add(newCoin.name, newCoin);
            //返回命名好的复制对象
            return newCoin;
        }

        //遍历CoinDic.keys得到key的集合
        List<string> keyList = new List<string>(CoinDic.Keys);

        //依次遍历key值与半球是否重名并且半球不处于激活状态
        for (int i = 0; i < keyList.Count; i++)
        {
            // An entry is reused only when it is inactive and its key equals the requested name
            // followed by its position in the key list. For a request of "3", key "30" qualifies
            // at position 0 and "32" at position 2.
            if (keyList[i] == name + i && CoinDic[keyList[i]].activeSelf == false)
            {
                //把字典中指定的对象赋值给要使用的对象
                newCoin = CoinDic[keyList[i]];
                //激活
                newCoin.SetActive(true);
                //退出遍历
                break;
            }
        }
        //如果没有找到可用的对象
        if (newCoin == null)
        {
            //那么就复制新半球备用
            GameObject coinPro = Resources.Load<GameObject>(name);
            newCoin = Instantiate(coinPro);
            // New names append the current entry count. An object named for "2", created when the
            // pool already holds three entries, becomes "23".
            newCoin.name = name + CoinDic.Count;
            CoinDic.Add(newCoin.name, newCoin);
        }
        return newCoin;

    }

    //销毁一个半球
    public void DestroyObj(GameObject obj, float time)
    {
        //判断对象是否为空或者不在激活
        if (obj == null || obj.activeSelf == false)
        {

            // Null objects and objects that are already inactive are ignored, so recycling an
            // object that is already back in the pool does nothing.
            return;

        }//如果对象在字典中，延迟回收该对象
        // Objects the pool did not create are left untouched.
        if (CoinDic.ContainsValue(obj))
        {

            StartCoroutine(DestroyDelay(obj, time));

        }
    }
    //延迟删除协程
    IEnumerator DestroyDelay(GameObject obj, float time)
    {
        //销毁物体存在的刚体
        yield return new WaitForSeconds(time);
        // WaitForSeconds uses scaled time, so the delay does not finish while Time.timeScale is 0.
        // Removing the Rigidbody lets the next MakeCoin caller add a fresh one.
        Destroy(obj.GetComponent<Rigidbody>());
        //半球设置GameObject为非活动状态
        obj.SetActive(false);

    }

}
