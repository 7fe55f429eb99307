// Stand-in for the Unity engine core (objects, game objects, components, transforms, frames, coroutines,
// resource loading from the view files under src/Resources). The host program drives it with HostLoop.Step.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get { return _name; } set { _name = value; } }

        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !Dead(o);
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (Dead(obj)) return;
            if (t <= 0f) HostLoop.pendingDestroy.Add(obj);
            else HostLoop.StartCoroutine(DestroyLater(obj, t));
        }
        static IEnumerator DestroyLater(Object obj, float t) { yield return new WaitForSeconds(t); DestroyImmediate(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (Dead(obj)) return;
            // A destroyed component gets neither OnDisable nor OnDestroy here, and a destroyed
            // game object's behaviours get only OnDestroy; Unity calls OnDisable on enabled ones
            // and then OnDestroy.
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) c.gameObject?.RemoveComponent(c);
            else obj.destroyed = true;
        }

        /// <summary>
        /// Empty, as nothing here loads scenes; Unity moves the root object into a scene kept
        /// across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Only game objects and components can be copied here; Unity also copies other
            // objects, such as materials.
            if (source == null) throw new ArgumentException("Instantiate: nothing to clone");
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(map);
            copy.name = source.name + "(Clone)";
            copy.transform.SetParent(parent, false);
            foreach (var c in map.Values.OfType<Component>()) HostLoop.RemapFields(c, map);
            foreach (var c in map.Values.OfType<MonoBehaviour>().ToList()) HostLoop.Register(c);
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var o = Instantiate(original, null);
            Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
            t.position = position; t.localRotation = rotation;
            return o;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var o = Instantiate(original, parent);
            Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
            t.position = position; t.localRotation = rotation;
            return o;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfValue = true;
        internal bool isAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform)))
        {
            foreach (var t in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(t);
        }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            var t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            HostLoop.roots.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (was != activeInHierarchy) HostLoop.ActiveChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (!isAsset && c is MonoBehaviour mb) HostLoop.Register(mb);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            void Walk(GameObject g) { if (!includeInactive && !g.activeInHierarchy) return; list.AddRange(g.components.OfType<T>()); foreach (Transform c in g.transform) Walk(c.gameObject); }
            Walk(this);
            return list.ToArray();
        }

        internal void RemoveComponent(Component c)
        {
            HostLoop.Unregister(c as MonoBehaviour);
            c.destroyed = true;
            components.Remove(c);
        }

        public static GameObject Find(string name)
        {
            foreach (var root in HostLoop.roots.ToList())
            {
                var hit = FindActive(root, name);
                if (hit != null) return hit;
            }
            return null;
        }
        static GameObject FindActive(GameObject g, string name)
        {
            if (!g.activeInHierarchy) return null;
            if (name.Contains("/"))
            {
                var t = g.transform.Find(name);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            else if (g.name == name) return g;
            foreach (Transform c in g.transform)
            {
                var hit = FindActive(c.gameObject, name);
                if (hit != null) return hit;
            }
            return null;
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, transform is RectTransform);
            copy.activeSelfValue = activeSelfValue;
            copy.layer = layer; copy.tag = tag;
            map[this] = copy;
            var t = copy.transform;
            t.localPosition = transform.localPosition; t.localScale = transform.localScale; t.localRotation = transform.localRotation;
            map[transform] = t;
            foreach (var c in components.Skip(1))
            {
                var clone = HostLoop.CloneComponent(c);
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in transform)
            {
                var cc = child.gameObject.CloneTree(map);
                cc.transform.SetParent(t, false);
            }
            return copy;
        }

        internal void DestroyTree()
        {
            foreach (Transform c in transform) c.gameObject.DestroyTree();
            foreach (var c in components.ToList())
            {
                if (c is MonoBehaviour mb) HostLoop.Call(mb, "OnDestroy");
                HostLoop.Unregister(c as MonoBehaviour);
                c.destroyed = true;
            }
            transform.SetParent(null, false);
            HostLoop.roots.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject != null ? gameObject.name : base.name; } set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Changing enabled here calls neither OnEnable nor OnDisable; Unity calls them when the
        /// flag changes on an active object.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Starts even on an inactive game object; Unity refuses there and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(HostLoop.StartCoroutine(routine, this));
        public void StopCoroutine(Coroutine routine) { if (routine != null) HostLoop.StopCoroutine(routine.id); }
        public void StopAllCoroutines() => HostLoop.StopCoroutines(this);
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        /// <summary>
        /// World rotation is the local rotation here, and position and lossyScale ignore every
        /// parent's rotation; Unity composes the parents' rotations into all three.
        /// </summary>
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
        public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
        public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

        public Vector3 position
        {
            get { return parentValue == null ? localPosition : parentValue.position + Vector3.Scale(parentValue.lossyScale, localPosition); }
            set { localPosition = parentValue == null ? value : Vector3.Unscale(value - parentValue.position, parentValue.lossyScale); }
        }

        public Transform parent { get { return parentValue; } set { SetParent(value); } }
        public Transform root => parentValue == null ? this : parentValue.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// A root always reports 0 and SetSiblingIndex leaves roots alone here; Unity gives and
        /// changes a root's place among the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() => parentValue == null ? 0 : parentValue.children.IndexOf(this);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetSiblingIndex(int index)
        {
            if (parentValue == null) return;
            parentValue.children.Remove(this);
            parentValue.children.Insert(Math.Max(0, Math.Min(index, parentValue.children.Count)), this);
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentValue) return;
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            if (parentValue != null) parentValue.children.Remove(this);
            else HostLoop.roots.Remove(gameObject);
            parentValue = p;
            if (p != null) p.children.Add(this);
            else if (!gameObject.destroyed) HostLoop.roots.Add(gameObject);
            // Only the world position is kept; Unity keeps world rotation and scale as well.
            if (worldPositionStays) position = world;
            if (wasActive != gameObject.activeInHierarchy) HostLoop.ActiveChanged(gameObject, !wasActive);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        /// <summary>
        /// The local position stands in for anchoredPosition; Unity measures it from the anchors'
        /// reference point, which matches the local position only for some anchor and pivot setups.
        /// </summary>
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = value; } }
        public void GetWorldCorners(Vector3[] corners)
        {
            Vector3 p = position, s = lossyScale;
            // The corners assume a pivot at the rect's centre; Unity places them from the real
            // pivot and rect.
            float w = sizeDelta.x * s.x / 2, h = sizeDelta.y * s.y / 2;
            corners[0] = new Vector3(p.x - w, p.y - h, p.z); corners[1] = new Vector3(p.x - w, p.y + h, p.z);
            corners[2] = new Vector3(p.x + w, p.y + h, p.z); corners[3] = new Vector3(p.x + w, p.y - h, p.z);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        /// <summary>
        /// Moves only once per Step here; Unity reads a real clock, so the value also changes
        /// within a frame.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly int id;
        internal Coroutine(int id) { this.id = id; }
    }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; protected internal set; }
        /// <summary>
        /// Only 0 or 1 here; Unity reports values in between while the operation runs.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
    }

    public static class Debug
    {
        /// <summary>Where log lines go; the host sets it.</summary>
        public static Action<string, string> Sink = (kind, text) => Console.WriteLine("[" + kind + "] " + text);
        public static void Log(object message) => Sink("log", message?.ToString());
        public static void LogWarning(object message) => Sink("warning", message?.ToString());
        public static void LogError(object message) => Sink("error", message?.ToString());
        public static void LogException(Exception e) => Sink("error", e.ToString());
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }

    /// <summary>The frame loop the host drives: posted work, frame hooks, behaviours, coroutines, destroys.</summary>
    public static class HostLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs once a frame after posted work and before behaviours (timers, systems, tweens hook in here).</summary>
        public static event Action Frame;
        /// <summary>Runs once a frame after behaviours and coroutines (physics overlaps hook in here).</summary>
        public static event Action LateFrame;

        public static IEnumerable<GameObject> Roots => roots.ToList();

        /// <summary>Queues work for the main thread's next frame; safe from any thread.</summary>
        public static void Post(Action action) => posted.Enqueue(action);

        public static void Step(float realDelta)
        {
            Time.unscaledDeltaTime = realDelta;
            Time.deltaTime = realDelta * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += realDelta;
            Time.frameCount++;
            while (posted.TryDequeue(out var a)) Guard(a);
            Guard(() => Frame?.Invoke());
            foreach (var mb in behaviours.ToList())
            {
                if (mb.destroyed || !mb.isActiveAndEnabled) continue;
                if (started.Add(mb)) Call(mb, "Start");
                // Start and Update are the only per-frame calls; Unity also calls FixedUpdate and
                // LateUpdate, which no behaviour receives here.
                Call(mb, "Update");
            }
            RunCoroutines(false);
            Guard(() => LateFrame?.Invoke());
            RunCoroutines(true);
            foreach (var o in pendingDestroy.ToList()) Object.DestroyImmediate(o);
            pendingDestroy.Clear();
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Call(MonoBehaviour mb, string method, params object[] args)
        {
            var key = (mb.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Guard(() => m.Invoke(mb, m.GetParameters().Length == 0 ? null : args));
        }

        /// <summary>Calls a Unity message (e.g. OnTriggerEnter2D) on every behaviour of a game object.</summary>
        public static void SendMessage(GameObject go, string method, params object[] args)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed && mb.isActiveAndEnabled) Call(mb, method, args);
        }

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            // Awake runs at once even on an inactive object, and OnEnable does not check enabled;
            // Unity defers Awake until the object is first active and calls OnEnable only for an
            // enabled behaviour.
            Call(mb, "Awake");
            if (mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Unregister(MonoBehaviour mb)
        {
            if (mb == null) return;
            behaviours.Remove(mb);
            started.Remove(mb);
            StopCoroutines(mb);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            // Every registered behaviour below is told, including disabled ones and those on
            // children that are inactive by themselves; Unity messages only enabled behaviours
            // whose object's active state really changed.
            foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (!behaviours.Contains(mb)) continue;
                if (!nowActive) StopCoroutines(mb);
                Call(mb, nowActive ? "OnEnable" : "OnDisable");
            }
        }

        internal static Component CloneComponent(Component c)
        {
            // Every field is copied, private and unserialized ones too, and reference values such
            // as lists stay shared unless they implement ICloneOnInstantiate; Unity copies only
            // serialized fields and gives serialized lists their own copies.
            var clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
            clone.destroyed = false;
            return clone;
        }

        internal static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
                    else if (v is ICloneOnInstantiate k) f.SetValue(c, k.CloneFor(map));
                }
        }

        // ---- coroutines ----
        class Routine
        {
            public int id;
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public float waitUntil = -1, waitUntilReal = -1;
            public bool endOfFrame;
            public AsyncOperation op;
            public int waitFor;
            public bool done;
        }
        static readonly List<Routine> routines = new List<Routine>();
        static int nextRoutine;

        public static int StartCoroutine(IEnumerator routine, MonoBehaviour owner = null)
        {
            var r = new Routine { id = ++nextRoutine, owner = owner };
            r.stack.Push(routine);
            routines.Add(r);
            Advance(r);
            return r.id;
        }

        public static void StopCoroutine(int id)
        {
            foreach (var r in routines.Where(x => x.id == id)) r.done = true;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var r in routines.Where(x => x.owner == owner)) r.done = true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var r in routines.ToList())
            {
                if (r.done || r.endOfFrame != endOfFrame) continue;
                if (r.waitUntil >= 0 && Time.time < r.waitUntil) continue;
                if (r.waitUntilReal >= 0 && Time.unscaledTime < r.waitUntilReal) continue;
                if (r.op != null && !r.op.isDone) continue;
                if (r.waitFor != 0 && routines.Any(x => x.id == r.waitFor && !x.done)) continue;
                Advance(r);
            }
            routines.RemoveAll(r => r.done);
        }

        static void Advance(Routine r)
        {
            r.waitUntil = r.waitUntilReal = -1; r.endOfFrame = false; r.op = null; r.waitFor = 0;
            while (r.stack.Count > 0)
            {
                bool more;
                try { more = r.stack.Peek().MoveNext(); }
                catch (Exception e) { Debug.LogException(e); r.done = true; return; }
                if (!more) { r.stack.Pop(); continue; }
                switch (r.stack.Peek().Current)
                {
                    case WaitForSeconds w: r.waitUntil = Time.time + w.seconds; return;
                    case WaitForSecondsRealtime w: r.waitUntilReal = Time.unscaledTime + w.seconds; return;
                    case WaitForEndOfFrame _: r.endOfFrame = true; return;
                    case AsyncOperation op: r.op = op; return;
                    case Coroutine c: r.waitFor = c.id; return;
                    case IEnumerator nested: r.stack.Push(nested); continue;
                    default: return;
                }
            }
            r.done = true;
        }
    }

    /// <summary>Runs async continuations (async void handlers) on the main thread's next frame, as Unity does.</summary>
    public sealed class MainThreadContext : System.Threading.SynchronizationContext
    {
        public override void Post(System.Threading.SendOrPostCallback d, object state) => HostLoop.Post(() => d(state));
        /// <summary>
        /// Runs d at once on the calling thread; Unity's context, called from another thread,
        /// queues d for the main thread and waits.
        /// </summary>
        public override void Send(System.Threading.SendOrPostCallback d, object state) => d(state);
    }

    /// <summary>A field value that Instantiate must not share between the original and its copy (events, lists).</summary>
    public interface ICloneOnInstantiate
    {
        object CloneFor(Dictionary<Object, Object> map);
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
        public byte[] bytes { get; internal set; } = new byte[0];
    }

    public static class Resources
    {
        /// <summary>Folder of views and data files (the host sets it from its settings).</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type type)
        {
            var key = type.Name + ":" + path;
            if (cache.TryGetValue(key, out var hit)) return hit;
            // A type other than GameObject or TextAsset gets a new blank object even where no file
            // exists; Unity returns null for a path with no asset.
            Object result;
            if (type == typeof(GameObject)) result = ViewLoader.Load(path);
            else if (type == typeof(TextAsset))
            {
                var file = FindFile(path, f => !f.EndsWith(".view"));
                if (file == null) return null;
                result = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file), bytes = File.ReadAllBytes(file) };
            }
            else
            {
                // Art (sprites, textures, clips, materials, fonts, Spine data) is a blank placeholder.
                result = (Object)Activator.CreateInstance(type, true);
                result.name = Path.GetFileName(path);
            }
            cache[key] = result;
            return result;
        }

        internal static string FindFile(string path, Func<string, bool> accept)
        {
            var dir = Path.GetDirectoryName(Path.Combine(Root, path));
            if (!Directory.Exists(dir)) return null;
            var stem = Path.GetFileName(path);
            return Directory.GetFiles(dir, stem + ".*").FirstOrDefault(accept);
        }
    }

    /// <summary>
    /// Builds a prefab's tree from its view file (src/Resources/&lt;load path&gt;.view). Each line is
    /// "path: Component Component=value ..." ('.' is the root; a leading '-' makes the node start inactive;
    /// "#" starts a comment). Components are found by type name; "=value" sets text, isOn or value;
    /// "=prop:value;prop:value" sets the named properties (e.g. CircleCollider2D=isTrigger:true;radius:0.3).
    /// </summary>
    public static class ViewLoader
    {
        static Dictionary<string, Type> componentTypes;

        public static GameObject Load(string path)
        {
            var file = Resources.FindFile(path, f => f.EndsWith(".view"));
            if (file == null)
            {
                Debug.LogError("no view for prefab '" + path + "'");
                return null;
            }
            var root = new GameObject(Path.GetFileName(path), true) { isAsset = true };
            HostLoop.roots.Remove(root);
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                bool inactive = line.StartsWith("-");
                if (inactive) line = line.Substring(1).Trim();
                int colon = line.IndexOf(':');
                var nodePath = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                var node = nodePath == "." ? root : Node(root, nodePath);
                if (inactive) node.SetActive(false);
                if (colon < 0) continue;
                foreach (var spec in line.Substring(colon + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var eq = spec.IndexOf('=');
                    var typeName = eq < 0 ? spec : spec.Substring(0, eq);
                    var type = ComponentType(typeName) ?? throw new InvalidDataException(file + ": unknown component " + typeName);
                    var comp = node.GetComponent(type) ?? node.AddComponent(type);
                    if (eq >= 0) SetValue(comp, spec.Substring(eq + 1).Replace('_', ' '));
                }
            }
            return root;
        }

        static GameObject Node(GameObject root, string path)
        {
            var t = root.transform;
            foreach (var part in path.Split('/'))
            {
                var next = t.Find(part);
                if (next == null)
                {
                    var go = new GameObject(part, true) { isAsset = true };
                    go.transform.SetParent(t, false);
                    next = go.transform;
                }
                t = next;
            }
            return t.gameObject;
        }

        static void SetValue(Component c, string value)
        {
            var named = value.Split(';').Select(v => (v, p: v.Contains(":") ? c.GetType().GetProperty(v.Substring(0, v.IndexOf(':'))) : null)).ToList();
            if (named.All(n => n.p != null && n.p.CanWrite))
            {
                foreach (var (v, p) in named) Set(c, p, v.Substring(v.IndexOf(':') + 1));
                return;
            }
            foreach (var name in new[] { "text", "isOn", "value" })
            {
                var p = c.GetType().GetProperty(name);
                if (p == null || !p.CanWrite) continue;
                Set(c, p, value);
                return;
            }
        }

        static void Set(Component c, PropertyInfo p, string value) =>
            p.SetValue(c, Convert.ChangeType(value == "1" && p.PropertyType == typeof(bool) ? "true" : value, p.PropertyType, System.Globalization.CultureInfo.InvariantCulture));

        static Type ComponentType(string name)
        {
            if (componentTypes == null)
            {
                componentTypes = new Dictionary<string, Type>();
                foreach (var t in typeof(Component).Assembly.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericType)
                             .OrderBy(t => t.Namespace == "UnityEngine.UI" ? 0 : t.Namespace == "UnityEngine" ? 1 : 2))
                {
                    if (!componentTypes.ContainsKey(t.Name)) componentTypes[t.Name] = t;
                    componentTypes[t.FullName] = t;
                }
            }
            componentTypes.TryGetValue(name, out var type);
            return type;
        }
    }
}
