/*
 * Reads the best scores saved by four game modes and shows each one alongside a weighted total.
 */
using UnityEngine;
using UnityEngine.UI;

//计算总分并显示
public class Paiming : MonoBehaviour
{
    public Text s1;
    public Text s2;
    public Text s3;
    public Text s4;
    public Text s5;
    private float f1;
    private float f2;
    private float f3;
    private float f4;
    private float f5;
    // Use this for initialization
    void Start()
    {
        f1 = PlayerPrefs.GetFloat("MaxScore_b");
        f2 = PlayerPrefs.GetFloat("MaxScore_pt");
        f3 = PlayerPrefs.GetFloat("MaxScore_wy");
        f4 = PlayerPrefs.GetFloat("MaxScore_f");
        // Missing keys read as 0. Example: bests of 3, 20 and 5 plus 40 give (3+20+5)*10 + 40/10 =
        // 284.
        f5 = (f1 + f2 + f3) * 10 + f4/10;
        s1.text = f1.ToString();
        s2.text = f2.ToString();
        s3.text = f3.ToString();
        s4.text = f4.ToString();
        s5.text = f5.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
