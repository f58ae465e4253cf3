// Stand-in for Unity's player loop (not Unity): the host (example, tests) holds keys, moves the mouse and steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, where a loaded scene's Awake and OnEnable run before sceneLoaded is raised,
    /// Load here raises sceneLoaded first and wakes the scene's scripts only after its handlers
    /// return.
    /// </summary>
    public static class Engine
    {
        // what the host holds down this frame, and where the mouse is in screen pixels
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static Vector3 mouse;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(string name, LoadSceneMode mode)> loads = new List<(string, LoadSceneMode)>();
        internal static readonly List<string> loaded = new List<string>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, long frame, double at)> routines = new List<(MonoBehaviour, IEnumerator, long, double)>();
        static readonly List<MonoBehaviour> unawoken = new List<MonoBehaviour>();
        internal static HashSet<KeyCode> now = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static bool inFixedStep;
        static bool loading;
        static long frame, fixedSteps;
        internal static double time;
        internal static string activeScene;

        // a new world: no objects, no time, nothing held
        public static void Reset()
        {
            foreach (var list in new IList[] { objects, doomed, invokes, loads, loaded, routines, unawoken })
                list.Clear();
            held.Clear();
            now.Clear();
            mouse = Vector3.zero;
            frame = fixedSteps = 0;
            time = 0;
            activeScene = null;
            SceneManager.Reset();
            Physics2D.Reset();
        }

        // an object kept out of every scene, to be instantiated: never found, never updated
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                frame++;
                time = frame / 60.0;
                down = new HashSet<KeyCode>(held.Except(now));
                now = new HashSet<KeyCode>(held);
                // fixed steps of 0.02 s as game time accumulates
                while ((fixedSteps + 1) * 6 <= frame * 5)
                {
                    fixedSteps++;
                    inFixedStep = true;
                    Send("FixedUpdate");
                    RunStarts();
                    Physics2D.Step();
                    inFixedStep = false;
                }
                Send("Update");
                RunRoutines();
                foreach (var invoke in invokes.Where(v => v.at <= time).ToList())
                {
                    invokes.Remove(invoke);
                    if (!invoke.owner.destroyed)
                        Call(invoke.owner, invoke.method);
                }
                foreach (var obj in doomed.ToList())
                    DestroyNow(obj);
                doomed.Clear();
                foreach (var (name, mode) in loads.ToList())
                {
                    loads.RemoveAt(0);
                    Load(name, mode);
                }
            }
        }

        static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (var root in objects.Where(o => o.live && o.transform.parent == null && !o.kept).ToList())
                    DestroyNow(root);
                activeScene = name;
                loaded.Clear();
            }
            loaded.Add(name);
            // the host lays the scene out here; its scripts wake once it is laid out
            loading = true;
            try
            {
                SceneManager.RaiseLoaded(name, mode);
            }
            finally
            {
                loading = false;
            }
            Wake(unawoken.ToList());
            unawoken.Clear();
        }

        static void DestroyNow(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
                component.gameObject.components.Remove(component);
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                go.transform.parent?.children.Remove(go.transform);
                foreach (var c in go.components)
                    c.destroyed = true;
                objects.Remove(go);
            }
        }

        // Awake and OnEnable for scripts on objects in a scene
        internal static void Wake(IEnumerable<MonoBehaviour> behaviours)
        {
            foreach (var b in behaviours.ToList())
            {
                if (loading)
                    unawoken.Add(b);
                else if (!b.awoken && b.gameObject.live)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                    Call(b, "OnEnable");
                }
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() => objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void RunStarts()
        {
            foreach (var b in Behaviours().Where(b => b.awoken && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
        }

        static void Send(string message)
        {
            RunStarts();
            foreach (var b in Behaviours().Where(b => b.started && !b.destroyed))
                Call(b, message);
        }

        // messages found by name, at any access level; a script's exception is logged, as Unity does
        internal static object Call(MonoBehaviour target, string method, params object[] args)
        {
            var info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, args.Select(a => a.GetType()).ToArray());
            try
            {
                return info?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{target.GetType().Name}.{method}: {e.InnerException}");
                return null;
            }
        }

        internal static void SendAll(GameObject go, string message, object arg)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                Call(b, message, arg);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine != null)
                Advance(owner, routine);
        }

        static void Advance(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"{owner.GetType().Name} coroutine: {e}");
                return;
            }
            // Only WaitForSeconds delays a coroutine here; any other yielded value, a nested
            // coroutine included, resumes it on the next frame, where Unity would wait for the
            // nested coroutine to finish.
            var wait = routine.Current as WaitForSeconds;
            routines.Add((owner, routine, frame + 1, wait == null ? 0 : time + wait.seconds));
        }

        // coroutines end with their object
        static void RunRoutines()
        {
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed)
                    routines.Remove(r);
                else if (r.frame <= frame && r.at <= time + 1e-9)
                {
                    routines.Remove(r);
                    Advance(r.owner, r.routine);
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Always 1/60 s in Update and 0.02 s in FixedUpdate, unlike Unity, where the value in
        /// Update follows the real frame time.
        /// </summary>
        public static float deltaTime => Engine.inFixedStep ? fixedDeltaTime : 1 / 60f;
        /// <summary>
        /// Fixed at 0.02 here, whereas Unity lets scripts set it.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static float time => (float)Engine.time;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these eight keys exist here, while Unity's KeyCode has many more; a name outside
        /// them fails Enum.TryParse and so never counts as held.
        /// </summary>
        A, D, E, I, S, W, Space, Mouse0
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;

        public static bool GetKey(KeyCode key) => Engine.now.Contains(key);

        // only on the first frame it is held
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);

        public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);

        /// <summary>
        /// Only button 0 can be down here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && GetKey(KeyCode.Mouse0);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message ?? "Null");

        // editor-only drawing: nothing
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    public static class Application
    {
        /// <summary>
        /// Setting it changes nothing here, since Step always advances game time by 1/60 s a frame;
        /// in Unity it sets the target frame rate.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }
}
