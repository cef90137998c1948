// A stand-in for the Unity engine: input, screen, camera, art, sound, saved settings, resources,
// the log and the Android bridge the ads go through.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        RightArrow = 275,
        LeftArrow = 276
    }

    // Set by the host.
    public class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;
        public static bool touching;
        // The first frame of a press.
        public static bool began;

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            // Only button 0 can read as held in this stub; Unity also reports the other mouse
            // buttons.
            return button == 0 && touching;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && touching && began;
        }
    }

    public class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub; Unity reports the actual window size.
        /// </summary>
        public const int width = 1280;
        public const int height = 720;
    }

    // Orthographic, 5 units from its centre to the top edge.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                {
                    if (c.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = Screen.height / 10f;
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) / unit, (position.y - Screen.height / 2f) / unit, 0);
            return new Ray(transform.position + offset, new Vector3(0, 0, 1));
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    // Keeps what is set.
    public class LineRenderer : Component
    {
        public Vector3[] positions = new Vector3[0];
        public Color startColor;
        public Color endColor;
        public float startWidth;
        public float endWidth;

        public void SetVertexCount(int count)
        {
            Array.Resize(ref positions, count);
        }

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }
    }

    // Runs the host's plain clip, a function of played time, at its speed.
    public class Animator : Behaviour
    {
        public float speed = 1;
        public Action<float> clip;
        float played;

        void Update()
        {
            played += Time.deltaTime * speed;
            if (clip != null)
            {
                clip(played);
            }
        }
    }

    // A clip plays until another one is set.
    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying;
        AudioClip current;

        public AudioClip clip
        {
            get { return current; }
            set
            {
                if (value != current)
                {
                    isPlaying = false;
                }
                current = value;
            }
        }

        public void Play()
        {
            isPlaying = true;
        }
    }

    // Kept in a file in the working folder.
    public class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, float> values;

        static Dictionary<string, float> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, float>();
                foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                {
                    string[] kv = line.Split('=');
                    values[kv[0]] = float.Parse(kv[1], CultureInfo.InvariantCulture);
                }
            }
            return values;
        }

        public static float GetFloat(string key)
        {
            float value;
            return Values().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            // Each set rewrites the whole file at once in this stub; Unity keeps changes in memory
            // until PlayerPrefs.Save or a normal quit.
            Values()[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, float> kv in values)
            {
                lines.Add(kv.Key + "=" + kv.Value.ToString("R", CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, float>();
            File.Delete(file);
        }
    }

    public class Resources
    {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // Host: keeps an object out of the scene as the prefab of its name.
        public static void Add(GameObject prefab)
        {
            GameObject.scene.Remove(prefab);
            prefabs[prefab.name] = prefab;
        }

        public static T Load<T>(string path) where T : Object
        {
            GameObject prefab;
            return prefabs.TryGetValue(path, out prefab) ? (T)(Object)prefab : null;
        }
    }

    // Fixed seed, so a run repeats.
    public class Random
    {
        static System.Random random = new System.Random(1);

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    // The ad service is not rebuilt: each call is written to the log and answers null.
    public class AndroidJavaObject
    {
        string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Debug.Log("android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
