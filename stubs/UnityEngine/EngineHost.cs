// A plain stand-in for the part of the Unity player that runs the scripts; not Unity API. Only the
// example host and the tests call it: they register scenes and prefabs, step frames, report
// contacts and move the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Timer
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float at;
            internal Timer(MonoBehaviour owner, string method, float at) { this.owner = owner; this.method = method; this.at = at; }
        }

        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal int frame;
            internal float at;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingScene;
        internal static AsyncOperation pendingLoad;
        internal static int frame;

        public static string Scene { get; private set; }

        // The objects of the loaded scenes, in the order they were made.
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        public static void AddScene(string name, Action build) { scenes[name] = build; }

        // A prefab lives outside the scene: nothing finds it and its scripts never run.
        public static void AddPrefab(string name, GameObject prefab)
        {
            Detach(prefab);
            prefabs[name] = prefab;
        }

        static void Detach(GameObject go)
        {
            objects.Remove(go);
            foreach (var child in go.transform.children) Detach(child.gameObject);
        }

        // One frame: Start, Update, due Invokes, coroutines, bodies, then destroys and a scene load.
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            Begin(scripts);
            foreach (var s in scripts.Where(s => s.started && s.Running)) Call(s, "Update");
            foreach (var t in invokes.Where(t => t.at <= Time.time).OrderBy(t => t.at).ToList())
            {
                invokes.Remove(t);
                if (t.owner != null) Call(t.owner, t.method);
            }
            foreach (var r in routines.ToList())
            {
                if (r.owner == null) routines.Remove(r);
                else if (frame >= r.frame && Time.time >= r.at) Advance(r);
            }
            foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic).ToList())
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
            Input.down = Input.up = false;
            var doomed = destroyQueue.ToList();
            destroyQueue.Clear();
            doomed.ForEach(DestroyNow);
            if (pendingScene != null) Load(pendingScene);
            if (pendingLoad != null && pendingLoad.frame < frame)
            {
                Load(pendingLoad.scene);
                pendingLoad.isDone = true;
                pendingLoad = null;
            }
        }

        static void Begin(List<MonoBehaviour> scripts)
        {
            foreach (var s in scripts.Where(s => !s.started && s.Running))
            {
                s.started = true;
                Call(s, "Start");
            }
        }

        static void Load(string name)
        {
            pendingScene = null;
            foreach (var go in objects.Where(o => (object)o.transform.parent == null && !o.kept).ToList()) DestroyNow(go);
            Scene = name;
            scenes[name]();
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.components.ForEach(c => c.destroyed = true);
                go.transform.parent = null;
                objects.Remove(go);
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
            o.destroyed = true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits scaled time.
        static void Advance(Routine r)
        {
            bool more = false;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(e, r.owner, "coroutine"); }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame + 1;
            r.at = r.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        // A script's exception is printed and the frame goes on.
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(script, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, script, method); }
        }

        static void Report(Exception e, MonoBehaviour script, string method)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + script.GetType().Name + "." + method + ")");
        }

        // The physics engine's contact report: OnTriggerEnter on both, each with the other's collider.
        // A script starts before its first contact, as before its first Update.
        public static void Touch(GameObject a, GameObject b)
        {
            if (a == null || b == null) return;
            Begin(a.components.Concat(b.components).OfType<MonoBehaviour>().ToList());
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (Physics.ignored.Contains((ca, cb)) || Physics.ignored.Contains((cb, ca))) return;
            Send(a, "OnTriggerEnter", cb);
            Send(b, "OnTriggerEnter", ca);
        }

        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var s in target.components.OfType<MonoBehaviour>().ToList()) Call(s, message, args);
        }

        public static void MouseDown(Vector3 position)
        {
            Input.mousePosition = position;
            Input.down = true;
        }

        public static void MouseMove(Vector3 position) { Input.mousePosition = position; }

        public static void MouseUp() { Input.up = true; }

        // Starts clean: no objects, scenes, prefabs, timers or saved settings; the clock at 0. From
        // then on the saved settings stay in memory, and their file is neither read nor written.
        public static void Reset()
        {
            objects.ToList().ForEach(DestroyNow);
            prefabs.Values.ToList().ForEach(DestroyNow);
            scenes.Clear();
            prefabs.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            routines.Clear();
            Physics.ignored.Clear();
            PlayerPrefs.file = null;
            PlayerPrefs.values = new Dictionary<string, int>();
            pendingScene = null;
            pendingLoad = null;
            Scene = null;
            frame = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1f;
            Input.down = Input.up = false;
            Random.source = new System.Random(0);
        }
    }
}
