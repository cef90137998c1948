/*
 * Moves the player left or right while the screen is held, picking the direction by which half of
 * the screen is touched.
 */
using UnityEngine;

//安卓平台控制角色移动
public class pt_AndroidPlayMove : MonoBehaviour
{
    private float screenWidth;
    private float screenHeight;
    private Vector3 pointPos;
    public float moveSpeed = 10;
    // Use this for initialization
    void Start()
    {
        // Restores normal time, since pt_PlayerAttack sets Time.timeScale to 0 when the player is
        // hit.
        Time.timeScale = 1;
        screenHeight = Screen.height;
        screenWidth = Screen.width;
        Debug.Log("screenHeight" + screenHeight + "   " + "screenWidth" + screenWidth);
    }

    // Update is called once per frame
    void Update()
    {
        //持续触发判断
        if (Input.GetMouseButton(0))
        {
            pointPos = Input.mousePosition;
            //控制左右移动
            if (pointPos.x < screenWidth / 2)
            {
                this.transform.localEulerAngles = new Vector3(0, 0, 0);
                if (this.transform.position.x > -6.5)
                {
                    transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
                }
            }
            else
            {
                // Turning 180 degrees about y makes the local left that Translate uses point to
                // world right, so both branches move with Vector3.left.
                this.transform.localEulerAngles = new Vector3(0, 180, 0);
                // The ±6.5 limit is checked before moving, so the player can end up one frame's
                // step past it.
                if (this.transform.position.x < 6.5)
                {
                    transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
                }
            }
        }
    }
}
