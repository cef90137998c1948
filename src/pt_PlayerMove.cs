/*
 * Keyboard version of the player movement, with the same ±6.5 bounds and facing rule as the touch
 * version.
 */
using UnityEngine;

//电脑端玩家移动
public class pt_PlayerMove : MonoBehaviour
{
    public float moveSpeed = 10;
    void Start()
    {
        Time.timeScale = 1;
    }

    void Update()
    {
        //触发左方向键
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Left is tested first, so holding both arrows moves left.
            this.transform.localEulerAngles = new Vector3(0, 0, 0);
            //人物移动不能超出边界
            if (this.transform.position.x > -6.5)
            {
                transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
            }
        }//触发右方向键
        else if (Input.GetKey(KeyCode.RightArrow))
        {
            // The 180-degree turn flips local left to world right for the Translate below.
            this.transform.localEulerAngles = new Vector3(0, 180, 0);
            if (this.transform.position.x < 6.5)
            {
                transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
            }
        }
    }
}
