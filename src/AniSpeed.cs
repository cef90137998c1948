using UnityEngine;

public class AniSpeed : MonoBehaviour
{
    public Animator ani;
    private float i;
    // Use this for initialization
    void Start()
    {
        ani = this.GetComponent<Animator>();
        i = 1;
        InvokeRepeating("SpeedSlow", 0, 5);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void SpeedSlow()
    {
        // Every 5s the speed goes 1.0, 1.1, and so on. Float steps may pass 1.5 once before it is
        // clamped.
        if (ani.speed < 1.5f)
        {
            i += 0.1f;
            ani.speed = i;
        }
        else
            ani.speed = 1.5f;
    }
}
