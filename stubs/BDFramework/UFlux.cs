// Stand-in for BDFramework's UFlux windows: UIManager, AWindow, Component<T>, and the [UI]/[TransformPath]/[UIMessage]/[Component] attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux.View.Props;
using UnityEngine;

namespace BDFramework.UFlux.View.Props
{
    public class PropsBase { }
}

namespace BDFramework.UFlux
{
    public class UIAttribute : ManagerAtrribute
    {
        public string ResourcePath;
        public UIAttribute(int intTag, string resPath) : base(intTag) { ResourcePath = resPath; }
        /// <summary>For an enum id given directly.</summary>
        public UIAttribute(object intTag, string resPath) : this(Convert.ToInt32(intTag), resPath) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TransformPath : Attribute
    {
        public string Path;
        public TransformPath(string path) { Path = path; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class UIMessageAttribute : Attribute
    {
        public int MessageName;
        public UIMessageAttribute(int name) { MessageName = name; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentAttribute : Attribute
    {
        public string Path;
        public bool IsAsyncLoad;
        public ComponentAttribute(string path, bool isAsyncLoad = false) { Path = path; IsAsyncLoad = isAsyncLoad; }
    }

    public class UIMessageData
    {
        public Enum Name { get; }
        public object Data { get; }
        public UIMessageData(Enum name, object data) { Name = name; Data = data; }
        public T GetData<T>() => (T)Data;
    }

    /// <summary>
    /// A view from a prefab (its load path) or an existing transform. Loading instantiates the prefab (inactive), binds the
    /// [TransformPath] fields (Transform, GameObject or a component type) and calls Init once; Open/Close show and hide it.
    /// </summary>
    public abstract class Component<T> : IComponent where T : PropsBase, new()
    {
        readonly string resourcePath;

        public Transform Transform { get; private set; }
        public T Props { get; private set; } = new T();
        public bool IsLoad { get; private set; }
        public bool IsOpen { get; private set; }
        public bool IsDestroy { get; private set; }

        protected Component() { resourcePath = GetType().GetCustomAttribute<ComponentAttribute>()?.Path; }
        protected Component(string path) { resourcePath = path; }
        protected Component(Transform transform)
        {
            Transform = transform;
            IsLoad = true;
            BindTransformPaths();
        }

        public void Load()
        {
            if (!IsLoad) Loaded(BResources.Load<GameObject>(resourcePath));
        }

        public void AsyncLoad(Action callback)
        {
            if (IsLoad) callback?.Invoke();
            else BResources.AsyncLoad<GameObject>(resourcePath, prefab =>
            {
                if (!IsLoad) Loaded(prefab);
                callback?.Invoke();
            });
        }

        void Loaded(GameObject prefab)
        {
            var go = UnityEngine.Object.Instantiate(prefab);
            go.name = prefab.name;
            go.SetActive(false);
            Transform = go.transform;
            IsLoad = true;
            BindTransformPaths();
            Init();
        }

        void BindTransformPaths()
        {
            for (var type = GetType(); type != null; type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var path = f.GetCustomAttribute<TransformPath>()?.Path;
                    if (path == null || (f.FieldType != typeof(GameObject) && !typeof(UnityEngine.Component).IsAssignableFrom(f.FieldType))) continue;
                    var node = Transform.Find(path);
                    object value = node == null ? null : f.FieldType == typeof(GameObject) ? node.gameObject : (object)node.GetComponent(f.FieldType);
                    if (value == null) UnityEngine.Debug.LogError($"{GetType().Name}: no {f.FieldType.Name} at '{path}'");
                    else f.SetValue(this, value);
                }
        }

        public virtual void Init() { }

        public virtual void Open()
        {
            IsOpen = true;
            Transform?.gameObject.SetActive(true);
        }

        public virtual void Close()
        {
            IsOpen = false;
            Transform?.gameObject.SetActive(false);
        }

        public virtual void Update() { }

        public virtual void Destroy()
        {
            IsOpen = false;
            IsDestroy = true;
            if (Transform != null) UnityEngine.Object.Destroy(Transform.gameObject);
        }

        public void SetProps(PropsBase propsBase) => Props = (T)propsBase;
    }

    public class AWindow<T> : Component<T>, IWindow, IUIMessage where T : PropsBase, new()
    {
        public AWindow(string path) : base(path) { }
        public AWindow(Transform transform) : base(transform) { }

        public T1 GetProps<T1>() where T1 : PropsBase, new() => Props as T1;

        /// <summary>Calls this window's [UIMessage] methods whose id is the message's name.</summary>
        public void SendMessage(UIMessageData uiMsg)
        {
            int name = Convert.ToInt32(uiMsg.Name);
            bool handled = false;
            for (var type = GetType(); type != null; type = type.BaseType)
                foreach (var m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!m.GetCustomAttributes<UIMessageAttribute>().Any(a => a.MessageName == name)) continue;
                    handled = true;
                    try { m.Invoke(this, new object[] { uiMsg }); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
            if (!handled) UnityEngine.Debug.LogWarning($"{GetType().Name} has no UIMessage {uiMsg.Name}");
        }
    }

    public class AWindow : AWindow<PropsBase>
    {
        public AWindow(string path) : base(path) { }
        public AWindow(Transform transform) : base(transform) { }
    }

    /// <summary>
    /// Windows by id: each loads once and lives under the scene object "UIRoot", in its child named after the UILayer
    /// (Bottom, Center, Top); a shown window goes last (on top) in its layer. Open windows get Update each frame.
    /// </summary>
    public class UIManager : ManagerBase<UIManager, UIAttribute>
    {
        readonly Dictionary<int, UIAttribute> registered = new Dictionary<int, UIAttribute>();
        readonly Dictionary<int, Type> types = new Dictionary<int, Type>();
        readonly Dictionary<int, IComponent> windows = new Dictionary<int, IComponent>();

        public UIManager() { HostLoop.Frame += UpdateWindows; }

        protected override void Register(Type type, UIAttribute attribute)
        {
            if (types.TryGetValue(attribute.IntTag, out var other)) UnityEngine.Debug.LogWarning($"window id {attribute.IntTag}: {type.Name} replaces {other.Name}");
            types[attribute.IntTag] = type;
            registered[attribute.IntTag] = attribute;
        }

        static Transform Layer(UILayer layer)
        {
            var root = GameObject.Find("UIRoot");
            var t = root == null ? null : root.transform.Find(layer.ToString());
            if (t == null) UnityEngine.Debug.LogError("no UIRoot/" + layer);
            return t;
        }

        IComponent Loaded(Enum index)
        {
            if (windows.TryGetValue(Convert.ToInt32(index), out var w)) return w;
            UnityEngine.Debug.LogError($"window {index} is not loaded");
            return null;
        }

        public void LoadWindow(Enum uiIndex)
        {
            int id = Convert.ToInt32(uiIndex);
            if (windows.ContainsKey(id)) return;
            if (!types.TryGetValue(id, out var type))
            {
                UnityEngine.Debug.LogError($"no window class for {uiIndex}");
                return;
            }
            IComponent window = null;
            try
            {
                window = (IComponent)Activator.CreateInstance(type, registered[id].ResourcePath);
                window.Load();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError($"window {type.Name} failed to load: {(e as TargetInvocationException)?.InnerException ?? e}");
            }
            if (window?.Transform == null) return;
            windows[id] = window;
            window.Transform.SetParent(Layer(UILayer.Bottom), false);
        }

        public void ShowWindow(Enum index, bool isTransition = true, UILayer uiLayer = UILayer.Bottom)
        {
            var window = Loaded(index);
            if (window?.Transform == null) return;
            window.Transform.SetParent(Layer(uiLayer), false);
            window.Transform.SetAsLastSibling();
            window.Open();
        }

        public void CloseWindow(Enum index, bool isTransition = true)
        {
            var window = Loaded(index);
            if (window != null && window.IsOpen) window.Close();
        }

        public void SendMessage(Enum index, UIMessageData uiMsg) => (Loaded(index) as IUIMessage)?.SendMessage(uiMsg);

        void UpdateWindows()
        {
            foreach (var w in windows.Values.Where(w => w.IsOpen).ToList()) w.Update();
        }
    }
}
