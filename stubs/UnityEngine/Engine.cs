// A plain stand-in for Unity's engine core (objects, components, transforms, behaviours,
// coroutines, the frame loop), written for this project. Only the members the game calls are here,
// plus the engine API the Player uses (EngineLoop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;
        private string m_name;
        private static int s_nextId = 1;
        internal int m_id = s_nextId++;
        internal static int NextId() { return s_nextId++; }

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public override string ToString()
        {
            return (name ?? "") + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return m_id; }

        private static bool IsNullLike(Object o) { return o is null || o.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNullLike(a), bn = IsNullLike(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNullLike(o); }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineLoop.InstantiateObject(original, null);
        }

        public static void Destroy(Object obj) { EngineLoop.QueueDestroy(obj); }
        /// <summary>
        /// This body is empty, unlike Unity, which marks the object to outlive a scene load; here
        /// the call has no effect.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_blank;
        internal bool m_isAsset; // made by Resources.Load: not part of the scene

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            EngineLoop.s_roots.Add(this);
        }

        internal GameObject(string name, bool asset) : this(name)
        {
            if (asset)
            {
                EngineLoop.s_roots.Remove(this);
                m_isAsset = true;
            }
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf) return false;
                Transform p = m_transform.m_parent;
                return p == null || p.m_gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (!was && now) EngineLoop.OnBecameActive(this);
            else if (was && !now) EngineLoop.OnBecameInactive(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            return EngineLoop.AddComponentInternal(this, type);
        }

        // Rule 2: GetComponent adds the component when the object has none.
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            // Unity's GetComponent gives null when the object has no component of the type; this
            // stub instead adds one to a live object whenever the type is a concrete Component.
            Component c = FindComponent(type);
            if (c == null && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !m_destroyed)
                c = AddComponent(type);
            return c;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            return m_components.Where(c => !c.m_destroyed).OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            foreach (GameObject go in EngineLoop.Subtree(this))
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_components)
                    if (!c.m_destroyed && c is T t) list.Add(t);
            }
            return list.ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject == null ? null : m_gameObject.m_transform; } }

        public override string name
        {
            get { return m_gameObject == null ? base.name : m_gameObject.name; }
            set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
        }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index) { return m_children[index]; }

        /// <summary>
        /// worldPositionStays is ignored here. In Unity, true changes the local position, rotation
        /// and scale so the world placement stays the same; this stub keeps the local values as
        /// they are, which matches Unity only for false. This also holds for the parent setter,
        /// which passes true.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, m_parent)) return;
            GameObject go = m_gameObject;
            bool was = go.activeInHierarchy;
            if (m_parent != null) m_parent.m_children.Remove(this);
            else EngineLoop.s_roots.Remove(go);
            m_parent = p;
            if (p != null) p.m_children.Add(this);
            else if (!go.m_isAsset) EngineLoop.s_roots.Add(go);
            bool now = go.activeInHierarchy;
            if (!was && now) EngineLoop.OnBecameActive(go);
            else if (was && !now) EngineLoop.OnBecameInactive(go);
        }

        // Rule 1: a path ('/' between names) whose objects are missing makes them, active, each
        // carrying the game's script named like it where there is one.
        public Transform Find(string path) { return EngineLoop.FindChildPath(this, path, true); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        internal bool m_awoken;
        internal bool m_started;

        public bool enabled
        {
            get { return m_enabled; }
            // Unity calls OnEnable or OnDisable when this flag changes on an active object; this
            // setter only stores the flag, so neither message runs, though Start, Update and
            // LateUpdate still check it.
            set { m_enabled = value; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, 0);
            if (m == null) throw new MissingMethodException(GetType().Name, methodName);
            var routine = (IEnumerator)m.Invoke(this, null);
            return EngineLoop.StartCoroutine(this, routine);
        }
    }

    public sealed class WaitForSeconds
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour m_owner;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal bool m_stopped;
        internal float m_waitUntil = -1f;
        internal Coroutine m_waitFor;
        internal WWW m_waitWWW;
        internal int m_waitFrame = -1;

        internal bool Finished { get { return m_done || m_stopped; } }
    }

    /// <summary>
    /// The engine side the Player drives: the frame loop, the scene's root objects and the blank
    /// placeholder mark. Public only so the Player can use it; the game does not.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<float, Object>> s_pendingDestroy = new List<KeyValuePair<float, Object>>();
        private static readonly Dictionary<string, Type> s_scriptByName = new Dictionary<string, Type>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static bool s_inFrame;

        /// <summary>The scene's root objects, in creation order.</summary>
        public static IReadOnlyList<GameObject> Roots { get { return s_roots.Where(g => !g.m_destroyed).ToList(); } }

        public static bool IsBlank(GameObject go) { return go != null && go.m_blank; }

        /// <summary>Children of a transform, in order (a snapshot).</summary>
        public static IReadOnlyList<Transform> Children(Transform t) { return t.m_children.ToList(); }

        /// <summary>Looks a path up from the scene root ("Root/child/child") without making anything.</summary>
        public static GameObject FindByPath(string path, bool create)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] parts = path.Split('/');
            GameObject root = s_roots.FirstOrDefault(g => !g.m_destroyed && g.name == parts[0]);
            if (root == null) return null;
            if (parts.Length == 1) return root;
            Transform t = FindChildPath(root.transform, string.Join("/", parts, 1, parts.Length - 1), create);
            return t == null ? null : t.gameObject;
        }

        /// <summary>Runs one frame: Starts, Updates, coroutines, LateUpdates, then destroys.</summary>
        public static void RunFrame()
        {
            Time.BeginFrame();
            s_inFrame = true;
            try
            {
                List<Behaviour> behaviours = ActiveBehaviours();
                foreach (Behaviour b in behaviours)
                {
                    if (b.m_started || b.m_destroyed || !b.m_enabled || !b.m_gameObject.activeInHierarchy) continue;
                    b.m_started = true;
                    CallMessage(b, "Start");
                }
                foreach (Behaviour b in ActiveBehaviours())
                {
                    if (!b.m_started || b.m_destroyed || !b.m_enabled || !b.m_gameObject.activeInHierarchy) continue;
                    CallMessage(b, "Update");
                }
                StepCoroutines();
                foreach (Behaviour b in ActiveBehaviours())
                {
                    if (!b.m_started || b.m_destroyed || !b.m_enabled || !b.m_gameObject.activeInHierarchy) continue;
                    CallMessage(b, "LateUpdate");
                }
                ProcessDestroys();
            }
            finally
            {
                s_inFrame = false;
            }
        }

        // ---------- internals ----------

        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            var stack = new Stack<GameObject>();
            stack.Push(go);
            while (stack.Count > 0)
            {
                GameObject g = stack.Pop();
                yield return g;
                for (int i = g.m_transform.m_children.Count - 1; i >= 0; i--)
                    stack.Push(g.m_transform.m_children[i].m_gameObject);
            }
        }

        private static List<Behaviour> ActiveBehaviours()
        {
            var list = new List<Behaviour>();
            foreach (GameObject r in s_roots.ToArray())
                CollectActive(r, list);
            return list;
        }

        private static void CollectActive(GameObject go, List<Behaviour> list)
        {
            if (go.m_destroyed || !go.m_activeSelf) return;
            foreach (Component c in go.m_components)
                if (c is Behaviour b && !b.m_destroyed) list.Add(b);
            foreach (Transform t in go.m_transform.m_children.ToArray())
                CollectActive(t.m_gameObject, list);
        }

        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            lock (s_methods)
            {
                if (s_methods.TryGetValue(key, out MethodInfo m)) return m;
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (mi.Name == name && mi.GetParameters().Length == paramCount && !mi.IsGenericMethodDefinition)
                        {
                            m = mi;
                            break;
                        }
                    }
                }
                s_methods[key] = m;
                return m;
            }
        }

        internal static void CallMessage(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m == null) return;
            object r = SafeInvoke(c, m, null);
            if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
        }

        internal static object SafeInvoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            return null;
        }

        internal static void Report(Exception ex) { Debug.LogException(ex); }

        // Game scripts: a MonoBehaviour subclass outside this assembly, found by its simple name.
        internal static Type ScriptType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_scriptByName)
            {
                if (s_scriptByName.TryGetValue(name, out Type found)) return found;
                Assembly mine = typeof(EngineLoop).Assembly;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a == mine || a.IsDynamic) continue;
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types)
                    {
                        if (t.Name == name && !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(MonoBehaviour).IsAssignableFrom(t))
                        {
                            found = t;
                            break;
                        }
                    }
                    if (found != null) break;
                }
                s_scriptByName[name] = found;
                return found;
            }
        }

        internal static void AttachScriptByName(GameObject go)
        {
            Type t = ScriptType(go.name);
            if (t != null && go.FindComponent(t) == null) go.AddComponent(t);
        }

        internal static Transform FindChildPath(Transform from, string path, bool create)
        {
            if (path == null) return null;
            Transform cur = from;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in cur.m_children)
                    if (!c.m_gameObject.m_destroyed && c.m_gameObject.name == part) { next = c; break; }
                if (next == null)
                {
                    if (!create) return null;
                    var go = new GameObject(part);
                    go.transform.SetParent(cur, false);
                    AttachScriptByName(go);
                    next = go.transform;
                }
                cur = next;
            }
            return cur;
        }

        internal static Component AddComponentInternal(GameObject go, Type type)
        {
            if (type == typeof(Transform)) return go.transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                throw new ArgumentException("AddComponent: not a component type: " + type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = go;
            go.m_components.Add(c);
            if (c is MonoBehaviour) FillSerializedFields(c);
            if (c is Behaviour b && go.activeInHierarchy) Awake(b);
            return c;
        }

        // Rule 3: null [SerializeField] component references get a child named after the field.
        private static void FillSerializedFields(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsDefined(typeof(SerializeField), true)) continue;
                    if (!typeof(Component).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract) continue;
                    if (f.GetValue(c) is Component existing && existing) continue;
                    Transform child = FindChildPath(c.transform, f.Name, false);
                    if (child == null)
                    {
                        var go = new GameObject(f.Name);
                        go.transform.SetParent(c.transform, false);
                        child = go.transform;
                    }
                    f.SetValue(c, child.gameObject.GetComponent(f.FieldType));
                }
            }
        }

        private static void Awake(Behaviour b)
        {
            if (b.m_awoken) return;
            b.m_awoken = true;
            CallMessage(b, "Awake");
            if (b.m_enabled && !b.m_destroyed) CallMessage(b, "OnEnable");
        }

        internal static void OnBecameActive(GameObject go)
        {
            foreach (GameObject g in Subtree(go).ToList())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_components.ToArray())
                    if (c is Behaviour b && !b.m_destroyed)
                    {
                        if (!b.m_awoken) Awake(b);
                        else if (b.m_enabled) CallMessage(b, "OnEnable");
                    }
            }
        }

        internal static void OnBecameInactive(GameObject go)
        {
            // Unity stops the coroutines of an object that goes inactive.
            var sub = new HashSet<GameObject>(Subtree(go));
            foreach (Coroutine co in s_coroutines.ToArray())
                if (co.m_owner != null && sub.Contains(co.m_owner.m_gameObject)) co.m_stopped = true;
            foreach (GameObject g in sub)
                foreach (Component c in g.m_components.ToArray())
                    if (c is Behaviour b && b.m_awoken && b.m_enabled && !b.m_destroyed) CallMessage(b, "OnDisable");
        }

        // ---------- coroutines ----------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { m_owner = owner };
            if (routine == null) { co.m_done = true; return co; }
            if (owner.m_gameObject == null || !owner.m_gameObject.activeInHierarchy || owner.m_destroyed)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.m_done = true;
                return co;
            }
            co.m_stack.Push(routine);
            s_coroutines.Add(co);
            Step(co);
            return co;
        }

        private static bool Ready(Coroutine co)
        {
            if (co.m_waitFrame >= 0 && Time.frameCount <= co.m_waitFrame) return false;
            if (co.m_waitUntil >= 0 && Time.time < co.m_waitUntil) return false;
            if (co.m_waitFor != null && !co.m_waitFor.Finished) return false;
            if (co.m_waitWWW != null && !co.m_waitWWW.isDone) return false;
            return true;
        }

        private static void StepCoroutines()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.Finished) continue;
                if (co.m_owner == null || co.m_owner.m_gameObject == null || !co.m_owner.m_gameObject.activeInHierarchy)
                {
                    co.m_stopped = true;
                    continue;
                }
                if (!Ready(co)) continue;
                Step(co);
            }
            s_coroutines.RemoveAll(c => c.Finished);
        }

        private static void Step(Coroutine co)
        {
            co.m_waitFrame = -1;
            co.m_waitUntil = -1;
            co.m_waitFor = null;
            co.m_waitWWW = null;
            while (co.m_stack.Count > 0 && !co.m_stopped)
            {
                IEnumerator top = co.m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception ex)
                {
                    Report(ex);
                    co.m_stopped = true;
                    return;
                }
                if (!more)
                {
                    co.m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                switch (y)
                {
                    case null:
                        co.m_waitFrame = Time.frameCount;
                        return;
                    case WaitForSeconds w:
                        co.m_waitUntil = Time.time + w.m_seconds;
                        return;
                    case Coroutine other:
                        if (other.Finished) continue;
                        co.m_waitFor = other;
                        return;
                    case WWW www:
                        if (www.isDone) continue;
                        co.m_waitWWW = www;
                        return;
                    case IEnumerator nested:
                        co.m_stack.Push(nested);
                        continue;
                    default:
                        co.m_waitFrame = Time.frameCount;
                        return;
                }
            }
            if (co.m_stack.Count == 0) co.m_done = true;
        }

        // ---------- destroy ----------

        internal static void QueueDestroy(Object obj, float delay = 0f)
        {
            if (obj is null) return;
            s_pendingDestroy.Add(new KeyValuePair<float, Object>(delay > 0 ? Time.time + delay : -1f, obj));
        }

        private static void ProcessDestroys()
        {
            var due = s_pendingDestroy.Where(p => p.Key < 0 || Time.time >= p.Key).ToList();
            foreach (var p in due) s_pendingDestroy.Remove(p);
            foreach (var p in due) DestroyNow(p.Value);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                bool wasActive = go.activeInHierarchy;
                if (wasActive) OnBecameInactive(go);
                foreach (GameObject g in Subtree(go).ToList())
                {
                    foreach (Component c in g.m_components.ToArray())
                    {
                        if (c is Behaviour b && b.m_awoken) CallMessage(b, "OnDestroy");
                        c.m_destroyed = true;
                    }
                    g.m_destroyed = true;
                }
                Transform p = go.m_transform.m_parent;
                if (p != null) p.m_children.Remove(go.m_transform);
                else s_roots.Remove(go);
            }
            else if (obj is Transform t)
            {
                DestroyNow(t.m_gameObject);
            }
            else if (obj is Component c)
            {
                GameObject owner = c.m_gameObject;
                if (c is Behaviour b)
                {
                    foreach (Coroutine co in s_coroutines) if (ReferenceEquals(co.m_owner, b)) co.m_stopped = true;
                    if (b.m_awoken && b.m_enabled && owner != null && owner.activeInHierarchy) CallMessage(b, "OnDisable");
                    if (b.m_awoken) CallMessage(b, "OnDestroy");
                }
                c.m_destroyed = true;
                if (owner != null) owner.m_components.Remove(c);
            }
            else
            {
                obj.m_destroyed = true;
            }
        }

        // ---------- instantiate ----------

        internal static Object InstantiateObject(Object original, Transform parent)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.m_gameObject;
            if (srcGo == null) throw new ArgumentException("Instantiate: unsupported object " + original.GetType());

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(srcGo, map);
            copy.name = srcGo.name + "(Clone)";
            // Copy component fields, remapping references into the copied tree.
            foreach (var pair in map.ToList())
                if (pair.Key is Component src && !(src is Transform))
                    CopyFields(src, (Component)pair.Value, map);

            if (parent != null) copy.transform.SetParent(parent, false);
            if (copy.activeInHierarchy)
            {
                foreach (GameObject g in Subtree(copy).ToList())
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (Component c in g.m_components.ToArray())
                        if (c is Behaviour b && !b.m_awoken) Awake(b);
                }
            }
            if (original is GameObject) return copy;
            return map[original];
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.m_blank = src.m_blank;
            map[src] = go;
            map[src.m_transform] = go.m_transform;
            go.m_transform.localPosition = src.m_transform.localPosition;
            go.m_transform.localRotation = src.m_transform.localRotation;
            go.m_transform.localScale = src.m_transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var nc = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
                nc.m_gameObject = go;
                nc.m_id = Object.NextId();
                go.m_components.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in src.m_transform.m_children.ToArray())
            {
                if (child.m_gameObject.m_destroyed) continue;
                GameObject cc = CloneTree(child.m_gameObject, map);
                s_roots.Remove(cc);
                cc.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(cc.m_transform);
            }
            return go;
        }

        private static readonly HashSet<string> s_engineFields = new HashSet<string> { "m_gameObject", "m_awoken", "m_started", "m_destroyed", "m_id" };

        private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t.Assembly == typeof(EngineLoop).Assembly && s_engineFields.Contains(f.Name)) continue;
                    // Every instance field is copied here, serialized or not. Any value that is
                    // not an engine object, an array of them or a List is shared by reference with
                    // the original. Unity's Instantiate copies only serialized fields.
                    object v = f.GetValue(src);
                    f.SetValue(dst, Remap(v, map));
                }
            }
            dst.m_destroyed = false;
        }

        private static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
            {
                var na = (Array)arr.Clone();
                for (int i = 0; i < na.Length; i++) na.SetValue(Remap(na.GetValue(i), map), i);
                return na;
            }
            Type vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (object e in src) nl.Add(Remap(e, map));
                return nl;
            }
            return v;
        }
    }
}
