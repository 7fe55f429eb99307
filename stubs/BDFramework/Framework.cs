// Stand-in for BDFramework's core: Config (settings file), managers and their registration, screens, data listeners, resources, coroutines, BDebug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using LitJson;
using UnityEngine;

namespace BDFramework
{
    public class GameConfig
    {
        internal string serverAddress;
        public string ServerAddress() => Config.ServerAddressOverride ?? serverAddress;
    }

    /// <summary>Client settings read once from Settings/config.json beside the program ({"ServerAddress":"host:port"}).</summary>
    public class Config
    {
        public static string SettingsFile = Path.Combine(AppContext.BaseDirectory, "Settings", "config.json");
        /// <summary>When set, replaces the file's server address.</summary>
        public static string ServerAddressOverride;

        static Config inst;
        public static Config Inst => inst ?? (inst = new Config());

        public GameConfig Data = new GameConfig();

        Config()
        {
            var json = JsonMapper.ToObject(File.ReadAllText(SettingsFile));
            Data.serverAddress = (string)json["ServerAddress"];
        }
    }
}

namespace BDFramework.Core.Tools
{
    public class BDebug
    {
        public static void Log(object s) => UnityEngine.Debug.Log(s);
        public static void LogError(object s) => UnityEngine.Debug.LogError(s);
    }
}

namespace BDFramework.Debug
{
    public class BDebug : Core.Tools.BDebug { }
}

namespace BDFramework.Mgr
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ManagerAtrribute : Attribute
    {
        public int IntTag;
        public ManagerAtrribute() { }
        public ManagerAtrribute(int intTag) { IntTag = intTag; }
    }

    public abstract class ManagerBase<T, V> where T : ManagerBase<T, V>, new() where V : ManagerAtrribute
    {
        static T inst;
        public static T Inst => inst ?? (inst = new T());

        public void CheckType(Type type)
        {
            foreach (var a in type.GetCustomAttributes<V>(false)) Register(type, a);
        }

        protected abstract void Register(Type type, V attribute);
    }

    public static class ManagerInstHelper
    {
        /// <summary>Registers every [UI] window with UIManager and every [ScreenView] screen with ScreenViewManager.</summary>
        public static void Load(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => !t.IsAbstract))
            {
                UIManager.Inst.CheckType(type);
                ScreenViewManager.Inst.CheckType(type);
            }
        }
    }
}

namespace BDFramework.ScreenView
{
    public class ScreenViewAttribute : Mgr.ManagerAtrribute
    {
        public ScreenViewAttribute(int intTag) : base(intTag) { }
    }

    public class ScreenViewLayer
    {
        readonly Dictionary<int, IScreenView> screens = new Dictionary<int, IScreenView>();
        IScreenView current;
        int currentName;

        internal void Add(int name, IScreenView screen) => screens[name] = screen;

        /// <summary>Exits the current screen, then inits the named one; the screen already shown stays as it is.</summary>
        public void BeginNavTo(Enum name)
        {
            int id = Convert.ToInt32(name);
            if (!screens.TryGetValue(id, out var next))
            {
                UnityEngine.Debug.LogError("no screen " + name);
                return;
            }
            if (next == current) return;
            var last = current;
            current = next;
            currentName = id;
            last?.BeginExit();
            next.BeginInit();
        }

        public bool CheckCurrentView(Enum name) => current != null && currentName == Convert.ToInt32(name);
    }

    public class ScreenViewManager : Mgr.ManagerBase<ScreenViewManager, ScreenViewAttribute>
    {
        public ScreenViewLayer MainLayer { get; } = new ScreenViewLayer();

        protected override void Register(Type type, ScreenViewAttribute attribute) => MainLayer.Add(attribute.IntTag, (IScreenView)Activator.CreateInstance(type));
    }
}

namespace BDFramework.DataListener
{
    /// <summary>Named values, each with listeners called (in order) when the value is set.</summary>
    public abstract class ADataListener
    {
        internal class Listener
        {
            public Action<object> Action;
            public int Order;
            public int TriggerNum;
        }

        internal class Slot
        {
            public object Value;
            public bool HasValue;
            public readonly List<Listener> Listeners = new List<Listener>();
        }

        readonly Dictionary<Enum, Slot> slots = new Dictionary<Enum, Slot>();

        internal Slot Get(Enum name)
        {
            if (!slots.TryGetValue(name, out var slot)) slots[name] = slot = new Slot();
            return slot;
        }
    }

    public class DataListenerService : ADataListener { }

    public static class DataListenerServer
    {
        static readonly Dictionary<string, DataListenerService> services = new Dictionary<string, DataListenerService>();

        /// <summary>The service of that name (made on first use).</summary>
        public static DataListenerService Create(string name) => GetService(name);

        public static DataListenerService GetService(string name)
        {
            if (!services.TryGetValue(name, out var s)) services[name] = s = new DataListenerService();
            return s;
        }
    }

    public static class DataListenerTools
    {
        public static void AddData(this ADataListener dl, Enum name) => dl.Get(name);

        public static void SetData(this ADataListener dl, Enum name, object value, bool isTriggerCallback = true)
        {
            var slot = dl.Get(name);
            slot.Value = value;
            slot.HasValue = true;
            if (isTriggerCallback)
                foreach (var l in slot.Listeners.ToList()) Trigger(slot, l, value);
        }

        static void Trigger(ADataListener.Slot slot, ADataListener.Listener l, object value)
        {
            if (l.TriggerNum > 0 && --l.TriggerNum == 0) slot.Listeners.Remove(l);
            try { l.Action?.Invoke(value); }
            catch (Exception e) { UnityEngine.Debug.LogException(e); }
        }

        /// <summary>order: lower runs first (-1: last); triggerNum: calls before it is dropped (-1: always); isTriggerCacheData: call now with the current value.</summary>
        public static void AddListener(this ADataListener dl, Enum name, Action<object> action = null, int order = -1, int triggerNum = -1, bool isTriggerCacheData = false)
        {
            var slot = dl.Get(name);
            var l = new ADataListener.Listener { Action = action, Order = order < 0 ? int.MaxValue : order, TriggerNum = triggerNum };
            int at = slot.Listeners.FindIndex(x => x.Order > l.Order);
            slot.Listeners.Insert(at < 0 ? slot.Listeners.Count : at, l);
            if (isTriggerCacheData && slot.HasValue) Trigger(slot, l, slot.Value);
        }

        public static void AddListener<T>(this ADataListener dl, Enum name, Action<T> action = null, int order = -1, int triggerNum = -1, bool isTriggerCacheData = false)
            => dl.AddListener(name, action == null ? null : (Action<object>)(o => action((T)o)), order, triggerNum, isTriggerCacheData);
    }
}

namespace BDFramework.ResourceMgr
{
    public static class BResources
    {
        static int loads;

        public static T Load<T>(string name) where T : UnityEngine.Object => Resources.Load<T>(name);

        /// <summary>Loads on the next frame, then calls back.</summary>
        public static int AsyncLoad<T>(string objName, Action<T> action) where T : UnityEngine.Object
        {
            HostLoop.StartCoroutine(NextFrame(() => action(Load<T>(objName))));
            return ++loads;
        }

        static IEnumerator NextFrame(Action action)
        {
            yield return null;
            action();
        }
    }
}

public static class IEnumeratorTool
{
    public static int StartCoroutine(IEnumerator ie) => HostLoop.StartCoroutine(ie);
    public static void StopCoroutine(int id) => HostLoop.StopCoroutine(id);
}
