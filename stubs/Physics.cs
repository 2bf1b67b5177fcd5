// Stand-in of the Unity engine (not the engine itself): cameras, box colliders, rays and the
// character controller. Every collider is a box at its object's position, as large as its localScale.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType(typeof(Camera)))
                    if (c.enabled && c.tag == "MainCamera") return c;
                return null;
            }
        }

        /// <summary>For an orthographic camera: from the screen point on the camera's plane, along its forward.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float aspect = (float)Screen.width / Screen.height;
            float right = (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
            float up = (position.y / Screen.height - 0.5f) * 2 * orthographicSize;
            return new Ray(transform.position + transform.TransformDirection(new Vector3(right, up, 0)), transform.TransformDirection(new Vector3(0, 0, 1)));
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        internal bool Usable { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position, sa = transform.localScale, sb = other.transform.localScale;
            return Math.Abs(a.x - b.x) * 2 < Math.Abs(sa.x) + Math.Abs(sb.x)
                && Math.Abs(a.y - b.y) * 2 < Math.Abs(sa.y) + Math.Abs(sb.y)
                && Math.Abs(a.z - b.z) * 2 < Math.Abs(sa.z) + Math.Abs(sb.z);
        }

        /// <summary>The distance along the ray to the box, or -1 when it misses.</summary>
        internal float Cast(Ray ray)
        {
            Vector3 c = transform.position, s = transform.localScale;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - Math.Abs(s.x) / 2, c.y - Math.Abs(s.y) / 2, c.z - Math.Abs(s.z) / 2 };
            float[] hi = { c.x + Math.Abs(s.x) / 2, c.y + Math.Abs(s.y) / 2, c.z + Math.Abs(s.z) / 2 };
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return -1;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return -1;
            }
            return near;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                float d = c.Usable ? c.Cast(new Ray(origin, direction)) : -1;
                if (d >= 0 && d < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = d };
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>Moves its object; when its box starts or stops overlapping another collider's box, both
    /// objects get OnTriggerEnter or OnTriggerExit with the other collider.</summary>
    public class CharacterController : Collider
    {
        private List<Collider> touching = new List<Collider>();

        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
            touching.RemoveAll(c => !c.Usable);
            foreach (Collider other in Object.FindObjectsOfType(typeof(Collider)))
            {
                if (other == this || !other.Usable) continue;
                bool now = Overlaps(other), was = touching.Contains(other);
                if (now == was) continue;
                string message = now ? "OnTriggerEnter" : "OnTriggerExit";
                if (now) touching.Add(other); else touching.Remove(other);
                other.gameObject.SendMessage(message, this);
                gameObject.SendMessage(message, other);
            }
        }

        internal override Component CopyFor(GameObject owner)
        {
            CharacterController made = (CharacterController)base.CopyFor(owner);
            made.touching = new List<Collider>();
            return made;
        }
    }
}
