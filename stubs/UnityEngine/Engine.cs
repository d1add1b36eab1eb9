// Stand-in for the game engine (not the engine): time, application, settings, preferences,
// logging, audio, animation, the Android bridge and the maths the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static int frameCount { get; private set; }

        internal static void Advance(float delta, float unscaled)
        {
            deltaTime = delta;
            unscaledDeltaTime = unscaled;
            frameCount++;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = unscaledDeltaTime = 0;
            frameCount = 0;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public class AsyncOperation : YieldInstruction { }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static bool runInBackground;

        /// <summary>What the host set; reachable unless it says otherwise.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void LoadLevel(string name) => Host.RequestLoad(name);

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Host.RequestLoad(name);
            // The returned operation has no progress or isDone to poll, unlike Unity's
            // AsyncOperation; the scene loads at the end of the next host frame whatever is done
            // with it.
            return new AsyncOperation();
        }

        /// <summary>
        /// Only records the address for the host to check; Unity opens it in the system's handler.
        /// </summary>
        public static void OpenURL(string url) => Host.OpenedUrls.Add(url);

        /// <summary>
        /// Only raises a flag the host reads and the process keeps running, whereas a Unity player
        /// closes.
        /// </summary>
        public static void Quit() => Host.QuitRequested = true;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log.Add(Convert.ToString(message));
    }

    /// <summary>A key-value store for the process: ints and strings.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static void SetInt(string key, int value) => values[key] = value;

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static void SetString(string key, string value) => values[key] = value;

        public static string GetString(string key, string defaultValue = "") =>
            values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteAll() => values.Clear();

        /// <summary>The host's view of every key with its value.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => values;
    }

    public static class Random
    {
        /// <summary>
        /// Starts from a fixed seed, and Host.Reset reseeds with 0, so draws repeat from run to
        /// run; Unity seeds its generator differently each launch.
        /// </summary>
        static System.Random source = new System.Random(0);

        internal static void Seed(int seed) => source = new System.Random(seed);

        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float level = 1;

        public float volume { get => level; set => level = Mathf.Clamp01(value); }

        public bool playOnAwake { get; set; } = true;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only flips isPlaying: no sound is made and isPlaying never turns false on its own,
        /// whereas in Unity it does when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;

        /// <summary>Plays a one-shot clip; a null clip is accepted and plays nothing.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;

        public static float volume = 1;
    }

    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string clip)
        {
            playing = clip;
            // Always reports success and keeps the clip as playing until the next Play, so
            // IsPlaying stays true; Unity returns false when the clip cannot be played and stops
            // reporting a clip once it finishes.
            return true;
        }

        public bool IsPlaying(string clip) => playing == clip;
    }

    /// <summary>
    /// The device's Java bridge: only the package check is answered, from the host's list of
    /// installed apps. Any other class, field or method throws.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string kind;

        internal AndroidJavaObject(string kind, bool _) => this.kind = kind;

        public void Dispose() { }

        public T GetStatic<T>(string field) where T : AndroidJavaObject
        {
            if (kind == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
                return (T)new AndroidJavaObject("activity", true);
            throw new InvalidOperationException("No static field " + field + " on " + kind);
        }

        public T Call<T>(string method, params object[] args) where T : AndroidJavaObject
        {
            if (kind == "activity" && method == "getPackageManager")
                return (T)new AndroidJavaObject("packageManager", true);
            if (kind == "packageManager" && method == "getLaunchIntentForPackage")
                return Host.InstalledApps.Contains((string)args[0]) ? (T)new AndroidJavaObject("intent", true) : null;
            throw new InvalidOperationException("No method " + method + " on " + kind);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
        public const float Rad2Deg = (float)(180 / Math.PI);

        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

        public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;

        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

        public static float LerpAngle(float a, float b, float t)
        {
            float delta = Repeat(b - a, 360);
            if (delta > 180)
                delta -= 360;
            return a + delta * Clamp01(t);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>Rotations compose as the engine's do: Euler applies z, then x, then y.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion Axis(float deg, int axis)
            {
                float h = deg * Mathf.Deg2Rad / 2, s = (float)Math.Sin(h);
                return new Quaternion(axis == 0 ? s : 0, axis == 1 ? s : 0, axis == 2 ? s : 0, (float)Math.Cos(h));
            }
            return Axis(y, 1) * Axis(x, 0) * Axis(z, 2);
        }

        public Vector3 eulerAngles
        {
            get
            {
                float m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                float ex = (float)Math.Asin(Math.Clamp(-m12, -1f, 1f)) * Mathf.Rad2Deg;
                float ey = (float)Math.Atan2(m02, m22) * Mathf.Rad2Deg;
                float ez = (float)Math.Atan2(m10, m11) * Mathf.Rad2Deg;
                return new Vector3(Mathf.Repeat(ex, 360), Mathf.Repeat(ey, 360), Mathf.Repeat(ez, 360));
            }
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }
    }
}
