/*
 * Runs the stacking round: each button press drops a pooled copy of the resized hat onto HatCircle
 * and scores it if it is no more than 0.05 wider than the last accepted one. A wider drop gets a
 * CloneCollision component instead, and the button stays off. Update watches the static
 * CloneCollision.isPeng flag, draws guide lines and pens around the reported clone, then scrolls
 * the camera down. After that it freezes time and raises isGameOver, which WY_UI polls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WY_MakeHat : MonoBehaviour
{
    public GameObject Hat;
    public GameObject HatCircle;
    public GameObject Lin;
    public GameObject Camera;
    public Button btn;
    public Text txt;
    public Sprite sp;
    [HideInInspector]
    public int layer;
    /// <summary>
    /// Width of the last accepted hat; 0 means nothing has been placed yet.
    /// </summary>
    float l_sx;
    [HideInInspector]
    public bool isGameOver;
    [HideInInspector]
    public float s_y;

    Vector3 left1;
    Vector3 left2;
    Vector3 right1;
    Vector3 right2;
    LineRenderer Line;
    LineRenderer Line2;
    [HideInInspector]
    public bool camMove;
    public GameObject Player;
    public Sprite spr1;
    public Sprite spr2;
    private SpriteRenderer spr;
    int count;
    private float speed = 3.5f;
    // Use this for initialization
    void Start()
    {
        isGameOver = false;
        camMove = false;
        l_sx = 0;
        Line = GetComponent<LineRenderer>();
        Line2 = Lin.GetComponent<LineRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CloneCollision.isPeng)
        {

            ChangeColor();
            camMove = true;
        }
        if (camMove)
        {
            if (Camera.transform.position.y > 1)
            {
                Camera.transform.Translate(Vector3.down * speed * Time.deltaTime);
            }
            else
            {
                StartCoroutine(Wait());
                Player.GetComponent<SpriteRenderer>().sprite = spr2;
                camMove = false;

            }
        }

    }

    public void DownButton()
    {
        float s_x = Hat.transform.localScale.x;
        s_y = Hat.transform.localScale.y;
        GameObject go = Pool.Instance.MakeCoin("WY_RedHat");
        go.transform.position = Hat.transform.position;
        go.transform.localScale = new Vector3(s_x, s_y, go.transform.localScale.z);
        // Offsetting by layer makes each accepted hat draw above the ones placed before it.
        go.GetComponent<SpriteRenderer>().sortingOrder = layer + 6;
        go.transform.parent = HatCircle.transform;
        // Disabled for every drop; only Wait3 turns it back on.
        btn.enabled = false;
        // Example: the first drop at width 1.2 gives layer 1. A drop at 1.22 (0.02 wider) is
        // accepted, giving layer 2. A drop at 1.3 (0.08 wider) takes the branch below, and layer
        // stays 2.
        if (l_sx == 0)
        {
            layer++;
            l_sx = s_x;
            StartCoroutine(Wait3());
        }
        else if (s_x - l_sx > 0.05f)
        {
            btn.enabled = false;
            go.AddComponent<CloneCollision>();
        }
        else
        {
            l_sx = s_x;
            layer++;
            StartCoroutine(Wait3());
        }
        // The score label shows layer after every press, whether or not the drop was accepted.
        txt.text = "分数：" + layer;


    }

    /// <summary>
    /// Gives the final frames half a second to show, then stops the game clock and signals the UI.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 0;
        isGameOver = true;
    }
    void ChangeColor()
    {
        // The guide lines sit at x = ±1.7 × the clone's scale and run from one scale height below
        // the clone's position to three scale heights above it.
        left1 = new Vector3(CloneCollision.sca.x * -1.7f, CloneCollision.pos.y - CloneCollision.sca.y, -1);
        left2 = new Vector3(CloneCollision.sca.x * -1.7f, CloneCollision.pos.y + CloneCollision.sca.y * 3, -1);
        right1 = new Vector3(CloneCollision.sca.x * 1.7f, CloneCollision.pos.y - CloneCollision.sca.y, -1);
        right2 = new Vector3(CloneCollision.sca.x * 1.7f, CloneCollision.pos.y + CloneCollision.sca.y * 3, -1);
        GameObject go1 = Pool.Instance.MakeCoin("L_Pen");
        // Each pen sits 1.5 units further out than the bottom of its guide line.
        go1.transform.position = left1 + new Vector3(-1.5f, 0, 0);
        GameObject go2 = Pool.Instance.MakeCoin("R_Pen");
        go2.transform.position = right1 + new Vector3(1.5f, 0, 0);
        Debug.LogError(count);
        count = HatCircle.transform.childCount;
        StartCoroutine(Wait2());

        Line.SetVertexCount(2);
        Line.SetColors(Color.black, Color.black);
        Line.SetWidth(0.03f, 0.03f);
        Line.SetPosition(0, left1);
        Line.SetPosition(1, left2);

        Line2.SetVertexCount(2);
        Line2.SetColors(Color.black, Color.black);
        Line2.SetWidth(0.03f, 0.03f);
        Line2.SetPosition(0, right1);
        Line2.SetPosition(1, right2);

    }
    /// <summary>
    /// Walks HatCircle's children from the newest to the oldest, swapping each one to sp every half
    /// second.
    /// </summary>
    IEnumerator Wait2()
    {
        for (int i = count - 1; i > -1; i--)
        {
            HatCircle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = sp;
            yield return new WaitForSeconds(0.5f);
        }

    }

    IEnumerator Wait3()
    {
        // Re-enables dropping only if no collision was flagged during the one-second pause.
        yield return new WaitForSeconds(1);
        if (!CloneCollision.isPeng)
            btn.enabled = true;
        else
            btn.enabled = false;
    }
}
