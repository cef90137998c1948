// A stand-in for the Unity engine: plain physics with gravity, boxes, contact messages and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A body that touches a solid box stops falling for good in this stub. Overlaps are never
    /// pushed apart, and no OnCollisionStay, OnCollisionExit, OnTriggerStay or OnTriggerExit is
    /// ever sent. Unity's physics resolves contacts, keeps bodies moving and sends those messages.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        internal bool resting;
        internal float fall;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    // Its box is the position plus center, size times localScale.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 min
        {
            get { return transform.position + center - Half(); }
        }

        internal Vector3 max
        {
            get { return transform.position + center + Half(); }
        }

        Vector3 Half()
        {
            Vector3 s = transform.localScale;
            return new Vector3(size.x * s.x / 2, size.y * s.y / 2, size.z * s.z / 2);
        }
    }

    public class Collision
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }

        /// <summary>
        /// Only "Default" gives 0 here, and every other name gives -1. Unity returns the index of
        /// any layer defined in the project's tag settings.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return layerName == "Default" ? 0 : -1;
        }
    }

    public class Physics
    {
        // The pairs of colliders that touched after the last frame.
        internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        // Falls the bodies, then sends the messages of the pairs that newly overlap.
        internal static void Step()
        {
            List<BoxCollider> boxes = new List<BoxCollider>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                Rigidbody body = go.GetComponent<Rigidbody>();
                if (body != null && body.useGravity && !body.isKinematic && !body.resting)
                {
                    body.fall -= 9.81f * Time.deltaTime;
                    go.transform.position = go.transform.position + new Vector3(0, body.fall * Time.deltaTime, 0);
                }
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box != null)
                {
                    boxes.Add(box);
                }
            }
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    Rigidbody ra = a.GetComponent<Rigidbody>(), rb = b.GetComponent<Rigidbody>();
                    if ((ra == null && rb == null) || !Overlap(a, b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
                    {
                        continue;
                    }
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTriggerEnter", b);
                        b.gameObject.SendMessage("OnTriggerEnter", a);
                    }
                    else
                    {
                        Rest(ra);
                        Rest(rb);
                        a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
            }
            touching = now;
        }

        static void Rest(Rigidbody body)
        {
            if (body != null)
            {
                body.resting = true;
                body.fall = 0;
            }
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            for (int k = 0; k < 3; k++)
            {
                if (amin[k] >= bmax[k] || bmin[k] >= amax[k])
                {
                    return false;
                }
            }
            return true;
        }

        // The nearest box on the mask's layers that the ray meets within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0)
                {
                    continue;
                }
                // Because near starts at 0, a ray whose origin lies inside a box hits that box at
                // distance 0 here. Unity's Physics.Raycast does not detect colliders that contain
                // the ray's origin.
                float near = 0, far = best;
                for (int k = 0; k < 3 && near <= far; k++)
                {
                    float o = ray.origin[k], d = ray.direction[k];
                    if (Math.Abs(d) < 1e-9f)
                    {
                        far = o < box.min[k] || o > box.max[k] ? -1 : far;
                        continue;
                    }
                    float t1 = (box.min[k] - o) / d, t2 = (box.max[k] - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far)
                {
                    best = near;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
