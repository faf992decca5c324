// Stand-in for the Unity engine, not Unity: only the members the game's scripts call, plus what a host needs to
// build a scene in code and run frames (Player). Behaviour follows Unity's documentation; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Unity's Destroy also accepts a component and destroys just that component, and it
            // delays removal until after the current Update loop. This stub casts to GameObject,
            // removes the object at once and calls neither OnDisable nor OnDestroy.
            Player.objects.Remove((GameObject)obj);
            Player.Stop(r => r.owner.gameObject == obj);
        }

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        // Active objects and their components, in the order they were made.
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Player.objects.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            // Unity calls OnDisable on the behaviours of an object being deactivated; this stub
            // only stops their coroutines.
            if (!value) Player.Stop(r => r.owner.gameObject == this);
            else foreach (var b in Behaviours) if (b.awoken) b.Send("OnEnable");
        }

        public void SendMessage(string methodName, object value = null)
        {
            // Unity's SendMessage by default logs an error when no behaviour has the method; this
            // stub skips it silently.
            foreach (var b in Behaviours) b.Send(methodName, value == null ? new object[0] : new[] { value });
        }

        public static GameObject Find(string name) => Player.objects.FirstOrDefault(g => g.activeSelf && g.name == name);

        internal List<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>().ToList();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public void Translate(Vector3 translation) => position = position + translation;
    }

    // A unit square around its object's position.
    public class Collider2D : Component { }

    public class MonoBehaviour : Component
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal bool awoken, started;

        internal void Send(string method, params object[] args) =>
            GetType().GetMethod(method, Flags)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);

        public void StartCoroutine(string methodName) =>
            Player.StartRoutine(this, methodName, (IEnumerator)GetType().GetMethod(methodName, Flags).Invoke(this, null));

        public void StartCoroutine(IEnumerator routine) => Player.StartRoutine(this, null, routine);
        // As documented: the first coroutine of that name that this behaviour started and that still runs.
        public void StopCoroutine(string methodName) => Player.Stop(r => r.owner == this && r.name == methodName, 1);
        public void StopCoroutine(IEnumerator routine) => Player.Stop(r => r.routine == routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MultilineAttribute : Attribute { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Time
    {
        /// <summary>
        /// Unity's deltaTime is the measured length of the last frame; here every frame lasts a
        /// fixed sixtieth of a second.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    class Routine
    {
        public MonoBehaviour owner;
        public string name;
        public IEnumerator routine;
        public int frame;
        public double until;
        public bool stopped;
    }

    // The stand-in's own entry for a host: scene builders by name, and frames of game time.
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static double time;
        static int frame;
        internal static string next;

        public static void Register(string scene, Action build) => scenes[scene] = build;

        // Starts afresh: every object is gone and the scene is loaded.
        public static void Play(string scene)
        {
            objects.Clear();
            routines.Clear();
            Application.LoadLevel(scene);
            Load();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
        }

        static void Frame()
        {
            time += Time.deltaTime;
            frame++;
            // Unity calls Awake and OnEnable as soon as a behaviour is added to an active object;
            // this stub waits for the next frame.
            foreach (var b in Live()) if (!b.awoken) { b.awoken = true; b.Send("Awake"); b.Send("OnEnable"); }
            foreach (var b in Live()) if (b.awoken && !b.started) { b.started = true; b.Send("Start"); }
            foreach (var b in Live()) if (b.started) b.Send("Update");
            foreach (var r in routines.ToList()) if (!r.stopped && Ready(r)) Step(r);
            Touch();
            if (next != null) Load();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var g in objects.ToList())
                foreach (var b in g.Behaviours)
                    if (g.activeSelf && objects.Contains(g)) yield return b;
        }

        static void Load()
        {
            foreach (var g in objects.Where(g => !g.kept).ToList()) Object.Destroy(g);
            var scene = next;
            next = null;
            scenes[scene]();
        }

        internal static void StartRoutine(MonoBehaviour owner, string name, IEnumerator routine)
        {
            var r = new Routine { owner = owner, name = name, routine = routine };
            routines.Add(r);
            Step(r);
        }

        internal static void Stop(Func<Routine, bool> which, int most = int.MaxValue)
        {
            foreach (var r in routines.Where(which).Take(most).ToList()) r.stopped = routines.Remove(r);
        }

        static bool Ready(Routine r)
        {
            if (r.frame == frame) return false;
            if (r.routine.Current is WWW www) www.Wait();
            return time >= r.until;
        }

        // Runs the routine to its next yield; it ends when it returns or is stopped on the way.
        static void Step(Routine r)
        {
            if (r.routine.MoveNext() && !r.stopped)
            {
                r.frame = frame;
                r.until = r.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
            }
            else routines.Remove(r);
        }

        static void Touch()
        {
            var colliders = Object.FindObjectsOfType<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (Math.Abs(a.transform.position.x - b.transform.position.x) < 1 &&
                        Math.Abs(a.transform.position.y - b.transform.position.y) < 1 &&
                        now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        // Unity sends OnTriggerEnter2D only when a collider is a trigger and a
                        // Rigidbody2D takes part; here any two overlapping colliders get it.
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        b.gameObject.SendMessage("OnTriggerEnter2D", a);
                    }
                }
            touching = now;
        }
    }
}
