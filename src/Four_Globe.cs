/*
 * Static loadName, set by ButtonClick before it loads scene test.
 */
using UnityEngine;

public class Four_Globe : MonoBehaviour {

    public static string loadName;
}
