// A plain stand-in for the Unity engine, not the engine: objects, components and scripts, with only
// the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        // A destroyed object compares equal to null, as the scripts' null checks expect.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        // Acts at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj != null) EngineHost.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var t = (target as GameObject ?? ((Component)target).gameObject).transform;
            while ((object)t.parent != null) t = t.parent;
            t.gameObject.kept = true;
        }

        /// <summary>
        /// Unity also clones a component passed in, together with its object, and returns the
        /// copy's component; this stub throws ArgumentException for anything that is not a
        /// GameObject.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var clone = Copy(source, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            }
            clone.name = source.name + "(Clone)";
            clone.transform.rotation = rotation;
            clone.transform.position = position;
            return clone as T;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.position = source.transform.position;
            go.transform.rotation = source.transform.rotation;
            go.transform.localScale = source.transform.localScale;
            go.transform.parent = parent;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
            }
            foreach (var child in source.transform.children.ToList()) Copy(child.gameObject, go.transform, map);
            return go;
        }

        // Copies a component's fields, pointing links inside the copied hierarchy at the copies.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                // Copies every instance field, private and non-serialized ones included, where
                // Unity copies only serialized fields and leaves the others at their defaults.
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                    else if (value is Object[] array)
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                        {
                            if ((object)copy[i] != null && map.TryGetValue(copy[i], out var m)) copy[i] = m;
                        }
                        value = copy;
                    }
                    f.SetValue(to, value);
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            own = (Transform)Attach(new Transform());
            EngineHost.objects.Add(this);
        }

        readonly Transform own;

        // As in the engine, a destroyed object can't be used any more.
        public Transform transform { get { return destroyed ? throw new MissingReferenceException(name) : own; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value) { active = value; }

        internal Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default(T);
        }

        // Looks on this object and its children, active ones only.
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // The finds see active objects only.
        public static GameObject Find(string name) { return EngineHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineHost.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool started;

        public GameObject gameObject { get { return go; } }
        /// <summary>
        /// Unlike Unity, a component destroyed on its own still gives its object's transform here;
        /// only a destroyed object throws.
        /// </summary>
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        internal bool Running { get { return enabled && !destroyed && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Writes to the console, where Unity's print writes to its log.
        /// </summary>
        public static void print(object message) { Console.WriteLine(message); }

        // Calls the named method after that many seconds of scaled time.
        public void Invoke(string methodName, float time) { EngineHost.invokes.Add(new EngineHost.Timer(this, methodName, Time.time + time)); }
        public bool IsInvoking(string methodName) { return EngineHost.invokes.Any(t => (object)t.owner == this && t.method == methodName); }

        /// <summary>
        /// Returns nothing here; Unity's StartCoroutine returns a Coroutine that can be passed to
        /// StopCoroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { EngineHost.StartCoroutine(this, routine); }
    }

    class MissingReferenceException : Exception
    {
        internal MissingReferenceException(string name) : base(name + " has been destroyed but is still used.") { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        Vector3 _position;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Rotation is a plain field: turning a parent leaves its children's rotation and position
        /// as they were, unlike Unity, where children turn with their parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Children move with their parent.
        public Vector3 position
        {
            get { return _position; }
            set
            {
                var delta = value - _position;
                _position = value;
                foreach (var child in children) child.position += delta;
            }
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if ((object)_parent != null) _parent.children.Remove(this);
                _parent = value;
                if ((object)value != null) value.children.Add(this);
            }
        }

        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
    }
}
