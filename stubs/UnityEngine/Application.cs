// A stand-in for the Unity engine: scenes, the frame with its timers and coroutines, and time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Application
    {
        // Host: the builders of the scenes, by name.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string loadedLevelName;
        // Host: raised by Quit.
        public static bool quit;
        static string next;
        static AsyncOperation loading;
        internal static List<Timer> timers = new List<Timer>();
        internal static List<Routine> routines = new List<Routine>();

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            int frame;
            double until;

            // Runs to the next yield; false when the routine is over.
            public bool Advance()
            {
                try
                {
                    if (!body.MoveNext())
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e.GetType().Name + ": " + e.Message);
                    return false;
                }
                frame = Time.frameCount;
                WaitForSeconds w = body.Current as WaitForSeconds;
                until = w == null ? 0 : Time.now + w.seconds;
                return true;
            }

            public bool Due()
            {
                AsyncOperation op = body.Current as AsyncOperation;
                return Time.frameCount > frame && Time.now >= until - 1e-6 && (op == null || op.isDone);
            }
        }

        public static void LoadLevel(string name)
        {
            next = name;
        }

        // The progress rises over a few frames to 0.9, then the scene switches.
        public static AsyncOperation LoadLevelAsync(string name)
        {
            loading = new AsyncOperation();
            loading.name = name;
            return loading;
        }

        public static void Quit()
        {
            quit = true;
        }

        // Host: one frame of 1/30 s unscaled. Its time was fixed when the last frame ended, so a
        // tap between frames acts within the frame, as the engine's UI events do.
        public static void RunFrame()
        {
            Time.frameCount++;
            Time.now += Time.deltaTime;
            foreach (Behaviour b in Object.FindObjectsOfType<Behaviour>())
            {
                if (!b.started && b.enabled && b.acting)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            foreach (Behaviour b in Object.FindObjectsOfType<Behaviour>())
            {
                if (b.started && b.enabled && b.acting)
                {
                    b.Call("Update");
                }
            }
            foreach (Timer t in timers.ToArray())
            {
                if (t.owner.destroyed)
                {
                    timers.Remove(t);
                }
                else if (Time.now >= t.next - 1e-6)
                {
                    t.next += t.rate;
                    if (t.owner.acting)
                    {
                        t.owner.Call(t.method);
                    }
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner.acting)
                {
                    routines.Remove(r);
                }
                else if (r.Due() && !r.Advance())
                {
                    routines.Remove(r);
                }
            }
            Physics.Step();
            if (loading != null && loading.progress >= 0.9f)
            {
                next = next ?? loading.name;
            }
            else if (loading != null)
            {
                // Progress climbs a fixed 0.3 each frame in this stub (0.3, 0.6, 0.9, then the
                // switch), whereas Unity's follows the actual load.
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            }
            if (next != null)
            {
                Switch();
            }
            // deltaTime is a fixed 1/30 s times timeScale in this stub; in Unity it is the
            // measured length of the frame.
            Time.deltaTime = Time.timeScale / 30f;
        }

        // Every object of the old scene goes; static fields stay.
        static void Switch()
        {
            string name = next;
            AsyncOperation op = loading;
            next = null;
            loading = null;
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build");
                return;
            }
            if (op != null)
            {
                op.isDone = true;
            }
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                go.Remove();
            }
            timers.Clear();
            routines.Clear();
            Physics.touching.Clear();
            loadedLevelName = name;
            scenes[name]();
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        internal string name;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Time
    {
        public static float deltaTime = 1 / 30f;
        public static float timeScale = 1;
        public static int frameCount;
        // Scaled time since the start, for the timers.
        internal static double now;
    }
}
