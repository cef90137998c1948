// A stand-in for the Unity engine: objects, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public override string ToString()
        {
            return name;
        }

        // A whole object goes with its children; a component leaves its object.
        public static void Destroy(Object obj)
        {
            // Removal happens at once in this stub; Unity delays Destroy until after the current
            // Update loop.
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
            {
                go.transform.parent = null;
                go.Remove();
            }
            else if (c != null)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        // A deep copy of an object, its children and its components with their field values.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject go = (GameObject)(Object)original;
            GameObject copy = go.Copy();
            copy.name = go.name + "(Clone)";
            return (T)(Object)copy;
        }

        // Host: the active components of type T in the scene, in scene order.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.scene)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is T)
                        {
                            found.Add((T)(Object)c);
                        }
                    }
                }
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scene, children too, in the order they were made.
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
            // object's scripts.
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.activeInHierarchy)
                {
                    found = child.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is called in this stub, unlike Unity's AddComponent, which runs Awake at
            // once.
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return scene.Find(go => go.name == name && go.activeInHierarchy);
        }

        // Calls the named method on each script of the object; an exception is logged.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently in this stub; with Unity's default
            // RequireReceiver option, a message that no script receives logs an error.
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour)
                {
                    ((Behaviour)c).Call(methodName, value);
                }
            }
        }

        internal void Remove()
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Remove();
            }
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.layer = layer;
            copy.active = active;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            foreach (Component c in components)
            {
                if (c != transform)
                {
                    copy.components.Add(c.Copy(copy));
                }
            }
            foreach (Transform child in transform.children)
            {
                GameObject childCopy = child.gameObject.Copy();
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy(GameObject to)
        {
            // This is a shallow field copy: a field pointing into the original hierarchy still
            // points there, whereas Unity's Instantiate redirects such references to the matching
            // parts of the copy.
            Component c = (Component)MemberwiseClone();
            c.gameObject = to;
            if (c is Behaviour)
            {
                ((Behaviour)c).started = false;
            }
            return c;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub; in Unity, setting enabled also calls OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
        internal bool started;

        internal bool acting
        {
            get { return !destroyed && gameObject.activeInHierarchy; }
        }

        // Calls a callback found by name, private ones too; as in the engine an exception is
        // written to the log and the frame goes on.
        internal void Call(string method, object arg = null)
        {
            System.Reflection.MethodInfo m = null;
            for (Type t = GetType(); m == null && t != null; t = t.BaseType)
            {
                m = t.GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            }
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { arg } : null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Application.timers.Add(new Application.Timer { owner = this, method = methodName, next = Time.now + time, rate = repeatRate });
        }

        // Runs the routine up to its first yield at once, as the engine does.
        public void StartCoroutine(IEnumerator routine)
        {
            Application.Routine r = new Application.Routine { owner = this, body = routine };
            if (r.Advance())
            {
                Application.routines.Add(r);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        // Parents' rotation and scale are not applied.
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 up
        {
            get { return Turn(Vector3.up); }
        }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // A child by name, active or not.
        public Transform Find(string name)
        {
            return children.Find(t => t.name == name);
        }

        // Moves in the object's own rotation.
        public void Translate(Vector3 translation)
        {
            position = position + Turn(translation);
        }

        // Rotates a vector by the Euler angles, about z, then x, then y.
        Vector3 Turn(Vector3 v)
        {
            double a = localEulerAngles.z * Math.PI / 180, b = localEulerAngles.x * Math.PI / 180, c = localEulerAngles.y * Math.PI / 180;
            double x = v.x * Math.Cos(a) - v.y * Math.Sin(a), y = v.x * Math.Sin(a) + v.y * Math.Cos(a), z = v.z;
            double y2 = y * Math.Cos(b) - z * Math.Sin(b), z2 = y * Math.Sin(b) + z * Math.Cos(b);
            return new Vector3((float)(z2 * Math.Sin(c) + x * Math.Cos(c)), (float)y2, (float)(z2 * Math.Cos(c) - x * Math.Sin(c)));
        }
    }
}
