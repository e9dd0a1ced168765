// Stand-in for the Unity engine's player loop and scene loading: frames, messages, coroutines,
// destroys and 2D triggers, run by the host program (the example) one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        internal static Scene active;
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly List<(GameObject target, double at)> timed = new List<(GameObject, double)>();
        static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int pendingScene = -1;
        static double clock;

        internal static bool quitting;

        /// <summary>Set at the end of a frame in which Application.Quit was called; the host then ends.</summary>
        public static bool quit { get; private set; }

        /// <summary>Adds a scene to the build, at the next build index.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>A new run: no scenes, no objects, and time, sound, input and prefs as at launch.</summary>
        public static void Reset()
        {
            foreach (var list in new IList[] { objects, scenes, routines, timed }) list.Clear();
            doomed.Clear();
            touching.Clear();
            pendingScene = -1;
            clock = 0;
            quit = quitting = false;
            active = default;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.mousePosition = Vector3.zero;
            Input.mouseHeld = false;
            Input.keyDown = KeyCode.None;
            PlayerPrefs.DeleteAll();
        }

        internal static void RequestLoad(int buildIndex) => pendingScene = buildIndex;

        /// <summary>One frame of the given length: Start, Update, triggers, coroutines, then the end of the frame.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var b in behaviours.Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b && b.enabled && b.gameObject.activeInHierarchy)) Send(b, "Update");
            Triggers();
            foreach (var r in routines.ToList().Where(r => r.resumeAt <= clock + 1e-6))
            {
                routines.Remove(r);
                if (r.owner) Step(r.owner, r.routine);
            }
            foreach (var t in timed.Where(t => t.at <= clock + 1e-6).ToList())
            {
                timed.Remove(t);
                doomed.Add(t.target);
            }
            foreach (var o in doomed.Where(o => o)) o.MarkDestroyed();
            doomed.Clear();
            objects.RemoveAll(o => !o);
            Input.keyDown = KeyCode.None;
            if (quitting && !quit) Console.WriteLine("quit");
            quit = quitting;
            if (pendingScene >= 0) Load();
        }

        static void Load()
        {
            foreach (var o in objects) o.MarkDestroyed();
            objects.Clear();
            routines.Clear();
            timed.Clear();
            touching.Clear();
            active = new Scene { name = scenes[pendingScene].name, buildIndex = pendingScene };
            pendingScene = -1;
            loading = true;
            scenes[active.buildIndex].build();
            loading = false;
            // Awake goes to every script in the new scene, including those on inactive objects;
            // Unity calls Awake only once an object is active.
            foreach (var c in objects.ToList().SelectMany(o => o.components.ToList())) Awake(c);
        }

        internal static void Awake(GameObject o)
        {
            foreach (var c in o.components.ToList()) Awake(c);
            foreach (var child in o.transform.children.ToList()) Awake(child.gameObject);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour b) Send(b, "Awake");
        }

        internal static void Destroy(GameObject target, float t)
        {
            if (ReferenceEquals(target, null)) return;
            if (t > 0) timed.Add((target, clock + t));
            else doomed.Add(target);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Step(owner, routine);

        // Runs the routine to its next yield; a WaitForSeconds counts scaled time.
        static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                // Any yield other than WaitForSeconds waits one frame here, even a yielded
                // IEnumerator, which Unity would run to its end first.
                if (routine.MoveNext())
                    routines.Add((owner, routine, clock + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static void Triggers()
        {
            // Any two enabled, overlapping 2D colliders raise OnTriggerEnter2D. Unlike Unity,
            // neither a Rigidbody2D nor an isTrigger collider is needed.
            var boxes = Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                Touch(a, b);
                Touch(b, a);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Touch(Collider2D self, Collider2D other)
        {
            if (!self) return;
            // Only enabled scripts get the message; Unity sends trigger messages to disabled
            // scripts too.
            foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (b.enabled) Send(b, "OnTriggerEnter2D", other);
        }

        // Calls a script's message method by name; an exception is logged and the frame goes on.
        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try
            {
                method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
