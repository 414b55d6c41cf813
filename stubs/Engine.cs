// Stand-in for the Unity engine's player loop (not the engine): the host calls PlayerLoop.Step()
// once a frame, at a fixed Time.deltaTime. Each frame: Input's key-ups of the last release, Awake
// then Start on a behaviour's first active frame, Update, Rigidbody2D motion, box collider contacts,
// due invokes, then the frame's Destroy calls and LoadScene. Messages and invoked methods are found
// by name, private or public; an exception in one is written and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Call { public MonoBehaviour target; public string method; public double due; public float rate; }

        static readonly List<Call> calls = new List<Call>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static long frame;
        internal static double now => frame / 60.0;

        public static void Step()
        {
            frame++;
            Input.NextFrame();
            List<MonoBehaviour> behaviours = Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake", null);
            }
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Send(b, "Start", null);
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.enabled)) Send(b, "Update", null);

            foreach (Rigidbody2D body in Active().SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList())
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            Touch();

            foreach (Call c in calls.Where(c => c.due <= now + 1E-9).OrderBy(c => c.due).ToList())
            {
                if (c.rate < 0) calls.Remove(c); else c.due += c.rate;
                if (c.target.gameObject) Send(c.target, c.method, null, false);
            }

            foreach (GameObject g in destroying.OfType<GameObject>()) g.Remove();
            destroying.Clear();
            calls.RemoveAll(c => !c.target.gameObject);
            SceneManager.Apply();
        }

        // For the host: an empty world, as at the program's start.
        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToList()) g.Remove();
            calls.Clear();
            contacts.Clear();
            destroying.Clear();
            Input.ReleaseAll();
            Application.hasQuit = false;
        }

        internal static void Schedule(MonoBehaviour target, string method, float time, float rate) =>
            calls.Add(new Call { target = target, method = method, due = now + time, rate = rate });

        internal static bool Scheduled(MonoBehaviour target, string method) =>
            calls.Any(c => c.target == target && c.method == method);

        static IEnumerable<GameObject> Active() => GameObject.all.Where(g => g.activeInHierarchy).ToList();

        // Overlapping active box colliders: Enter on the first frame, Stay after, Exit when they part;
        // OnTrigger... where either is a trigger, OnCollision... otherwise; each side about the other.
        static void Touch()
        {
            List<BoxCollider2D> boxes = Active().SelectMany(g => g.components.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j]))
                        touching.Add((boxes[i], boxes[j]));
            foreach ((Collider2D a, Collider2D b) in touching)
                Contact(a, b, contacts.Contains((a, b)) ? "Stay2D" : "Enter2D");
            foreach ((Collider2D a, Collider2D b) in contacts.Where(p => !touching.Contains(p)))
                Contact(a, b, "Exit2D");
            contacts = touching;
        }

        static void Contact(Collider2D a, Collider2D b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            SendAll(a.gameObject, message, trigger ? b : new Collision2D { gameObject = b.gameObject });
            SendAll(b.gameObject, message, trigger ? a : new Collision2D { gameObject = a.gameObject });
        }

        static void SendAll(GameObject g, string message, object argument)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, argument);
        }

        // Calls the named method of the behaviour if it has one; messages reach active objects only.
        static void Send(MonoBehaviour b, string name, object argument, bool message = true)
        {
            if (message && !b.gameObject.activeInHierarchy) return;
            MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode
    {
        None, Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow, Alpha1, Alpha2, Alpha3, Alpha4,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Mouse0
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> released = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        // Screen pixels, set by the host.
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        // True only in the frame after the key's release.
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static void Press(KeyCode key) => held.Add(key);
        public static void Release(KeyCode key) { if (held.Remove(key)) released.Add(key); }
        public static void ReleaseAll() { held.Clear(); released.Clear(); up.Clear(); }

        internal static void NextFrame()
        {
            up = released;
            released = new HashSet<KeyCode>();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
    }

    public static class Application
    {
        // Set by Quit; the host ends when it sees it.
        public static bool hasQuit { get; internal set; }
        public static void Quit() => hasQuit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int? pending;

        // The host registers the builder of each build index.
        public static void Register(int sceneBuildIndex, Action build) => builders[sceneBuildIndex] = build;

        // Takes effect at the frame's end.
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        // Destroys every object that DontDestroyOnLoad did not keep, then builds the scene.
        internal static void Apply()
        {
            if (pending is not int index) return;
            pending = null;
            foreach (GameObject g in GameObject.all.Where(g => !g.root.kept && g.transform.parent == null).ToList()) g.Remove();
            builders[index]();
        }
    }
}
