// Stand-in of the Unity engine (not the engine itself): the value types, maths and small types that
// the scripts in src/ use.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return a + (b - a) * t;
        }
        public override string ToString() { return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
        public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Mathf
    {
        public static float Clamp01(float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Atan(float f) { return (float)Math.Atan(f); }
        public const float Rad2Deg = 57.29578f;
    }

    public static class Random
    {
        private static System.Random source = new System.Random(1);
        public static void InitState(int seed) { source = new System.Random(seed); }
        /// <summary>The int form leaves out max; with max not above min it gives min.</summary>
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class WaitForEndOfFrame { }

    public class ControllerColliderHit { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
