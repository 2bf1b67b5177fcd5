// Stand-in of the Unity engine (not the engine itself): objects, components and the hierarchy, as
// far as the scripts in src/ use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>A destroyed object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Copies a prefab or object with its components and children as "X(Clone)".</summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            int first = Engine.objects.Count;
            GameObject copy = Engine.Clone(source, null);
            copy.name = source.name + "(Clone)";
            Engine.AwakeFrom(first);
            return original is Component c ? copy.GetComponent(c.GetType()) : copy;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        /// <summary>The object goes at the end of the frame, with its children.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.keep = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) found.Add(c);
            Array result = Array.CreateInstance(type, found.Count);
            for (int n = 0; n < found.Count; n++) result.SetValue(found[n], n);
            return (Object[])result;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        private bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        /// <summary>Finds an active object by name, or by a path such as "Results/Button_Back" from a root object.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                int n = path.Length - 1;
                while (n >= 0 && t != null && t.name == path[n]) { t = t.parent; n--; }
                if (n < 0) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
                if (!go.destroyed && go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component own = GetComponent(type);
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                Component found = child.gameObject.GetComponentInChildren(type);
                if (found != null) return found;
            }
            return null;
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.m_Type0) == null) AddComponent(need.m_Type0);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (!Engine.building) Engine.Call(c, "Awake");
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Calls the method of that name on each component that has one, with the value when it takes one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }

        /// <summary>The copy that Instantiate makes: the engine's own components whole, a script new with its
        /// public fields copied, as the engine's serialization does.</summary>
        internal virtual Component CopyFor(GameObject owner)
        {
            Component made;
            if (GetType().Assembly == typeof(Component).Assembly) made = (Component)MemberwiseClone();
            else
            {
                made = (Component)Activator.CreateInstance(GetType());
                foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (!f.IsDefined(typeof(NonSerializedAttribute))) f.SetValue(made, f.GetValue(this));
            }
            made.gameObject = owner;
            return made;
        }

        /// <summary>Runs each frame after Update for the engine's own components.</summary>
        internal virtual void Tick() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now, then one step each frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Setting the parent keeps the local position; a parent moves its children with it.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string childName)
        {
            foreach (Transform child in children) if (child.name == childName) return child;
            return null;
        }

        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis * angle); }

        /// <summary>Turns a local direction by the rotation: about z, then x, then y, as the engine does.</summary>
        public Vector3 TransformDirection(Vector3 v)
        {
            double z = eulerAngles.z * Math.PI / 180, x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180;
            Vector3 a = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
            Vector3 b = new Vector3(a.x, (float)(a.y * Math.Cos(x) - a.z * Math.Sin(x)), (float)(a.y * Math.Sin(x) + a.z * Math.Cos(x)));
            return new Vector3((float)(b.x * Math.Cos(y) + b.z * Math.Sin(y)), b.y, (float)(-b.x * Math.Sin(y) + b.z * Math.Cos(y)));
        }
    }
}
