// Stand-in for the game engine (not the engine): the host's part. It runs frames in scaled time,
// sends the script messages, runs Invoke and coroutines, loads scenes through registered builders
// and places components with their scene references filled by placeholder objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, long due, long order)> invokes = new List<(MonoBehaviour, string, long, long)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, long due)> doomed = new List<(Object, long)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static long now, order;
        static string pendingScene;

        /// <summary>Real seconds in one frame; Time.deltaTime is this times Time.timeScale.</summary>
        public static float FrameLength = 0.02f;

        public static string SceneName { get; private set; } = "";

        public static readonly List<string> OpenedUrls = new List<string>();

        public static readonly HashSet<string> InstalledApps = new HashSet<string>();

        public static readonly List<string> Log = new List<string>();

        public static bool QuitRequested { get; internal set; }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long resumeAt;
            public int frame;
        }

        /// <summary>Clears objects, time, invokes, coroutines, prefs and the host's records.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
                DestroyNow(go);
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            doomed.Clear();
            builders.Clear();
            now = order = 0;
            pendingScene = null;
            SceneName = "";
            FrameLength = 0.02f;
            Time.Reset();
            PlayerPrefs.DeleteAll();
            OpenedUrls.Clear();
            InstalledApps.Clear();
            Log.Clear();
            QuitRequested = false;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.targetFrameRate = -1;
            QualitySettings.vSyncCount = 1;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            Random.Seed(0);
        }

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        /// <summary>Loads a scene at once, as the engine does when the game starts.</summary>
        public static void Load(string scene)
        {
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null)
                    DestroyNow(go);
            SceneName = scene;
            if (builders.TryGetValue(scene, out var build))
                build();
        }

        internal static void RequestLoad(string scene) => pendingScene = scene;

        public static void Run(float seconds) => Frames((int)Math.Ceiling(seconds / FrameLength - 1e-4));

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        public static void Frame()
        {
            long step = (long)Math.Round(FrameLength * 1e6 * Time.timeScale);
            now += step;
            Time.Advance(step / 1e6f, FrameLength);
            var scripts = Scripts();
            foreach (var mb in scripts)
                if (Runs(mb) && !mb.started)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            foreach (var mb in scripts)
                if (Runs(mb))
                    Send(mb, "Update");
            RunInvokes();
            RunRoutines();
            foreach (var mb in scripts)
                if (Runs(mb))
                    Send(mb, "LateUpdate");
            foreach (var d in doomed.Where(d => d.due <= now).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
            if (pendingScene != null)
            {
                var scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        /// <summary>
        /// Delivers OnTriggerEnter/Stay/Exit or OnCollisionEnter from <paramref name="other"/> to
        /// every script on <paramref name="target"/>.
        /// </summary>
        public static void Touch(GameObject target, string message, GameObject other)
        {
            if (!target.activeInHierarchy)
                return;
            object arg = message.StartsWith("OnCollision")
                ? new Collision(other)
                : other.GetComponent<Collider>() ?? new Collider { owner = other };
            foreach (var mb in target.components.OfType<MonoBehaviour>().ToList())
                Send(mb, message, arg);
        }

        /// <summary>
        /// Places a component on its own object with its empty references filled, the way a scene
        /// file hands them in, then activates the object so Awake and OnEnable see them.
        /// </summary>
        public static T Place<T>(Action<T> setup = null, int arrayLength = 5) where T : Component =>
            (T)Place(typeof(T), c => setup?.Invoke((T)c), arrayLength);

        public static Component Place(Type type, Action<Component> setup = null, int arrayLength = 5)
        {
            var go = new GameObject(type.Name);
            go.SetActive(false);
            var c = go.AddComponent(type);
            Fill(c, arrayLength);
            setup?.Invoke(c);
            go.SetActive(true);
            return c;
        }

        /// <summary>
        /// Fills each empty public or serialized field that holds an object, a component or an array
        /// of them with placeholder objects named after the field.
        /// </summary>
        public static void Fill(Component c, int arrayLength = 5)
        {
            for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(Members))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.IsStatic)
                        continue;
                    var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                    if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
                        continue;
                    if (!f.FieldType.IsArray && f.GetValue(c) as Object == null)
                        f.SetValue(c, Placeholder(type, f.Name));
                    else if (f.FieldType.IsArray && f.GetValue(c) == null)
                    {
                        var array = Array.CreateInstance(type, arrayLength);
                        for (int i = 0; i < arrayLength; i++)
                            array.SetValue(Placeholder(type, f.Name + i), i);
                        f.SetValue(c, array);
                    }
                }
        }

        static object Placeholder(Type type, string name)
        {
            var go = new GameObject(name);
            if (type == typeof(GameObject))
                return go;
            return type == typeof(Transform) ? go.transform : go.AddComponent(type);
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

        static MethodInfo Find(Type type, string name, int arity)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(Members))
                    if (m.Name == name && m.GetParameters().Length == arity)
                        return m;
            return null;
        }

        static bool Send(MonoBehaviour mb, string name, params object[] args)
        {
            var m = Find(mb.GetType(), name, args.Length);
            if (m == null)
                return false;
            try
            {
                m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception propagates out of the frame and stops it here, whereas
                // Unity logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            if (c is MonoBehaviour mb && go.activeInHierarchy)
                Wake(mb);
            return c;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.destroyed)
                Send(mb, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool was, bool isNow)
        {
            if (was == isNow)
                return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (isNow)
                    Wake(mb);
                else if (mb.enabled)
                    Send(mb, "OnDisable");
            }
            if (!isNow)
                routines.RemoveAll(r => ReferenceEquals(r.owner.gameObject, go));
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is MonoBehaviour mb && mb.gameObject.activeInHierarchy)
            {
                if (!mb.enabled)
                    Send(mb, "OnDisable");
                else
                    Wake(mb);
            }
        }

        /// <summary>The scaled-time moment, in microseconds, that lies the given seconds ahead.</summary>
        static long After(float seconds) => now + (long)Math.Round(seconds * 1e6);

        internal static void AddInvoke(MonoBehaviour mb, string method, float seconds) =>
            invokes.Add((mb, method, After(seconds), order++));

        static void RunInvokes()
        {
            var due = invokes.Where(i => i.due <= now).OrderBy(i => i.due).ThenBy(i => i.order).ToList();
            foreach (var call in due)
            {
                invokes.Remove(call);
                if (call.target.destroyed)
                    continue;
                if (!Send(call.target, call.method))
                    Debug.Log("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator body)
        {
            var r = new Routine { owner = mb, body = body };
            if (Step(r))
                routines.Add(r);
            return new Coroutine();
        }

        static bool Step(Routine r)
        {
            if (!r.body.MoveNext())
                return false;
            r.frame = Time.frameCount;
            // Only WaitForSeconds is waited on; any other yielded value, a nested Coroutine or an
            // AsyncOperation included, resumes on the next frame, whereas Unity waits for the
            // nested routine or operation to finish.
            r.resumeAt = r.body.Current is WaitForSeconds w ? After(w.seconds) : -1;
            return true;
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToList())
            {
                if (!routines.Contains(r))
                    continue;
                bool ready = r.resumeAt < 0 ? Time.frameCount > r.frame : now >= r.resumeAt;
                if (ready && !Step(r))
                    routines.Remove(r);
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (!ReferenceEquals(obj, null))
                doomed.Add((obj, After(delay)));
        }

        /// <summary>
        /// Neither OnDisable nor OnDestroy is sent to the scripts of a destroyed object here,
        /// though Unity sends both.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (var c in go.components.ToArray())
                    DestroyNow(c);
                go.transform.parent = null;
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                invokes.RemoveAll(i => ReferenceEquals(i.target, c));
                routines.RemoveAll(r => ReferenceEquals(r.owner, c));
            }
            else
                obj.destroyed = true;
        }
    }
}
