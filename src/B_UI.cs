using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown for the hat-catching round: starts at 15 and drops by one each second.
/// </summary>
public class B_UI : MonoBehaviour {
    [HideInInspector]
    public float myTime = 15;
    public Text timeText;
    // Use this for initialization
    void Start () 
    {
        myTime = 15;
        // InvokeRepeating runs on scaled time, so setting Time.timeScale to 0 stops the countdown
        // too.
        InvokeRepeating("TimeNum", 0, 1);
    }
	
	// Update is called once per frame
	void Update () {
        timeText.text = myTime.ToString();
    }
    void TimeNum()
    {
        myTime--;
    }
}
