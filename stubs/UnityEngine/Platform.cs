// A plain stand-in for Unity's platform services (Application, PlayerPrefs, Time, Debug,
// SystemInfo, Network, Resources, WWW, clipboard, Android bridge) and its value types, written for
// this project. Only the members the game calls are here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
    }

    public static class Application
    {
        /// <summary>
        /// Set by the PLAYER_PLATFORM environment variable: Android when it equals Android in any
        /// letter case, WindowsPlayer otherwise, so IPhonePlayer never comes back; Unity reports
        /// the platform the player really runs on.
        /// </summary>
        public static RuntimePlatform platform
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYER_PLATFORM");
                return string.Equals(p, "Android", StringComparison.OrdinalIgnoreCase)
                    ? RuntimePlatform.Android
                    : RuntimePlatform.WindowsPlayer;
            }
        }

        /// <summary>
        /// A fixed string, unlike Unity, which returns the version set for the built player.
        /// </summary>
        public static string version { get { return "1.0"; } }
        /// <summary>
        /// The process's current directory here; in Unity it is the player's own data folder.
        /// </summary>
        public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
    }

    public static class Time
    {
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();
        private static float s_time;
        private static float s_delta;
        private static int s_frame;
        private static bool s_begun;

        /// <summary>
        /// Wall-clock seconds at the last BeginFrame, not scaled by timeScale, whereas Unity's
        /// Time.time is scaled game time.
        /// </summary>
        public static float time { get { return s_time; } }
        public static float deltaTime { get { return s_delta; } }
        public static float timeScale { get; set; } = 1f;
        // Real time: a slow frame still moves tweens by the time that passed.
        public static float maximumDeltaTime { get; set; } = 10f;
        public static int frameCount { get { return s_frame; } }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }

        internal static void BeginFrame()
        {
            float now = (float)s_clock.Elapsed.TotalSeconds;
            // The first frame gets 0.02 s and later frames the real gap, capped at
            // maximumDeltaTime, which defaults to 10 here against Unity's third of a second.
            float d = s_begun ? now - s_time : 0.02f;
            if (d > maximumDeltaTime) d = maximumDeltaTime;
            if (d < 0) d = 0;
            s_begun = true;
            s_delta = d * timeScale;
            s_time = now;
            s_frame++;
        }
    }

    public static class Debug
    {
        private static readonly object s_lock = new object();

        private static void Write(string level, object message)
        {
            lock (s_lock)
            {
                Console.Error.WriteLine(level == null ? Convert.ToString(message) : level + ": " + message);
                Console.Error.Flush();
            }
        }

        public static void Log(object message) { Write(null, message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogException(Exception exception) { Write("Exception", exception); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Lowercase hex SHA-1 of machine name and user name, so it stays the same for one account
        /// on one machine, rather than coming from the device as in Unity.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = Environment.MachineName + "|" + Environment.UserName;
                using (var sha = System.Security.Cryptography.SHA1.Create())
                {
                    byte[] h = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(seed));
                    return string.Concat(h.Select(b => b.ToString("x2")));
                }
            }
        }

        public static string deviceModel { get { return "PC"; } }
    }

    public struct NetworkPlayer
    {
        public string ipAddress { get { return "127.0.0.1"; } }
    }

    public static class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    /// <summary>Persists in a JSON file: env PLAYER_PREFS, default ./playerprefs.json.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonNode> s_values;
        private static readonly object s_lock = new object();

        private static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYER_PREFS");
                return string.IsNullOrEmpty(p) ? Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.json") : p;
            }
        }

        private static Dictionary<string, JsonNode> Values
        {
            get
            {
                if (s_values != null) return s_values;
                s_values = new Dictionary<string, JsonNode>();
                try
                {
                    if (File.Exists(FilePath))
                    {
                        var obj = JsonNode.Parse(File.ReadAllText(FilePath)) as JsonObject;
                        if (obj != null)
                            foreach (var kv in obj)
                                if (kv.Value != null) s_values[kv.Key] = kv.Value.DeepClone();
                    }
                }
                catch (Exception ex)
                {
                    Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + ex.Message);
                }
                return s_values;
            }
        }

        /// <summary>
        /// Every set rewrites the whole file through Save, while Unity holds changes in memory
        /// until Save is called or the player quits.
        /// </summary>
        private static void Set(string key, JsonNode node)
        {
            lock (s_lock)
            {
                Values[key] = node;
                Save();
            }
        }

        private static JsonValue Get(string key)
        {
            lock (s_lock)
            {
                return Values.TryGetValue(key, out JsonNode n) ? n as JsonValue : null;
            }
        }

        public static void SetString(string key, string value) { Set(key, JsonValue.Create(value ?? "")); }
        public static void SetInt(string key, int value) { Set(key, JsonValue.Create(value)); }

        public static string GetString(string key, string defaultValue)
        {
            JsonValue v = Get(key);
            return v != null && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : defaultValue;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            JsonValue v = Get(key);
            if (v != null && v.GetValueKind() == JsonValueKind.Number && v.TryGetValue(out int i)) return i;
            if (v != null && v.GetValueKind() == JsonValueKind.Number && v.TryGetValue(out double d)) return (int)d;
            return defaultValue;
        }

        public static bool HasKey(string key)
        {
            lock (s_lock) return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            lock (s_lock)
            {
                if (Values.Remove(key)) Save();
            }
        }

        public static void DeleteAll()
        {
            lock (s_lock)
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (s_lock)
            {
                var obj = new JsonObject();
                foreach (var kv in Values) obj[kv.Key] = kv.Value.DeepClone();
                try
                {
                    string path = FilePath;
                    string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    string tmp = path + ".tmp";
                    File.WriteAllText(tmp, obj.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                    File.Move(tmp, path, true);
                }
                catch (Exception ex)
                {
                    Debug.LogWarning("PlayerPrefs: cannot write " + FilePath + ": " + ex.Message);
                }
            }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> s_loaded = new Dictionary<string, GameObject>();

        // Rule 4: an inactive blank object named after the asset, carrying the game script of that
        // name where there is one.
        public static Object Load(string path)
        {
            // Any non-null path yields an object, never the null Unity gives for a missing asset,
            // and a later call for the same path can reuse the cached one.
            if (path == null) return null;
            if (s_loaded.TryGetValue(path, out GameObject go) && go) return go;
            string name = path.Split('/').Last();
            go = new GameObject(name, true);
            go.m_activeSelf = false;
            go.m_blank = true;
            EngineLoop.AttachScriptByName(go);
            s_loaded[path] = go;
            return go;
        }
    }

    public class WWW : IDisposable
    {
        private static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Task m_task;
        private string m_text;
        private byte[] m_bytes;
        private string m_error;
        private volatile bool m_done;

        public WWW(string url)
        {
            string redirect = Environment.GetEnvironmentVariable("WEIXIN_API_BASE");
            const string weixin = "https://api.weixin.qq.com";
            string real = url ?? "";
            // When WEIXIN_API_BASE is set, a URL starting with the weixin constant has that prefix
            // swapped for the variable's value, with its trailing slash dropped; Unity requests
            // the URL as given.
            if (!string.IsNullOrEmpty(redirect) && real.StartsWith(weixin, StringComparison.Ordinal))
                real = redirect.TrimEnd('/') + real.Substring(weixin.Length);
            m_task = Task.Run(() => Fetch(real));
        }

        private async Task Fetch(string real)
        {
            try
            {
                using (HttpResponseMessage resp = await s_http.GetAsync(real).ConfigureAwait(false))
                {
                    m_bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    m_text = System.Text.Encoding.UTF8.GetString(m_bytes);
                    if (!resp.IsSuccessStatusCode)
                        m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception ex)
            {
                m_error = ex.Message;
                m_text = "";
                m_bytes = new byte[0];
            }
            finally
            {
                m_done = true;
            }
        }

        public bool isDone { get { return m_done; } }
        public string error { get { return m_done ? m_error : null; } }
        public string text { get { return m_done ? (m_text ?? "") : ""; } }

        /// <summary>
        /// Does nothing: the request keeps running, whereas Unity's Dispose aborts it.
        /// </summary>
        public void Dispose() { }
    }

    public class GUIContent
    {
        public string text;
        public GUIContent() { text = ""; }
        public GUIContent(string text) { this.text = text; }
    }

    public static class GUIUtility
    {
        /// <summary>The clipboard.</summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    public class TextEditor
    {
        public GUIContent content = new GUIContent();

        public void OnFocus() { }
        /// <summary>
        /// Copies the whole content text into systemCopyBuffer, a string that lives only in this
        /// process; Unity copies the selected text to the system clipboard.
        /// </summary>
        public void Copy() { GUIUtility.systemCopyBuffer = content == null ? "" : (content.text ?? ""); }
    }

    /// <summary>Finds the .NET type whose full name is the Java class name and calls its static methods.</summary>
    public class AndroidJavaClass
    {
        private readonly Type m_type;

        public AndroidJavaClass(string className)
        {
            m_type = FindType(className);
            if (m_type == null) throw new Exception("AndroidJavaClass: class not found: " + className);
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(fullName, false);
                if (t != null) return t;
            }
            // A plugin assembly that sits beside the program but is not loaded yet.
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name), StringComparer.OrdinalIgnoreCase);
            foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                string name = Path.GetFileNameWithoutExtension(dll);
                if (loaded.Contains(name)) continue;
                try
                {
                    Assembly a = Assembly.Load(new AssemblyName(name));
                    Type t = a.GetType(fullName, false);
                    if (t != null) return t;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        private MethodInfo Method(string methodName, object[] args)
        {
            int n = args == null ? 0 : args.Length;
            MethodInfo m = m_type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == n)
                ?? m_type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(x => x.Name == methodName);
            if (m == null) throw new Exception("AndroidJavaClass: no static method " + methodName + " in " + m_type.FullName);
            return m;
        }

        private object Invoke(string methodName, object[] args)
        {
            MethodInfo m = Method(methodName, args);
            try
            {
                return m.Invoke(null, args == null || args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object r = Invoke(methodName, args);
            if (r == null) return default(T);
            if (r is T t) return t;
            return (T)Convert.ChangeType(r, typeof(T));
        }
    }

    // ---------- attributes ----------

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    // ---------- value types ----------

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public override bool Equals(object o) { return o is Vector2 v && v.x == x && v.y == y; }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
        public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override bool Equals(object o) { return o is Vector3 v && v.x == x && v.y == y && v.z == z; }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public override bool Equals(object o) { return o is Color c && c.r == r && c.g == g && c.b == b && c.a == a; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public static class Mathf
    {
        public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }
}
