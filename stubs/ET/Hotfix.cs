// Stand-in for ET's hotfix-side framework (ETHotfix): Game, Entity/Component, EventSystem, ComponentFactory, Session, events, Log, JsonHelper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ETModel;
using LitJson;
using UnityEngine;

namespace ETHotfix
{
    public static class Game
    {
        static Scene scene;
        static EventSystem eventSystem;
        public static Scene Scene => scene ?? (scene = new Scene());
        public static EventSystem EventSystem => eventSystem ?? (eventSystem = new EventSystem());
    }

    /// <summary>A component owns a GameObject named after its type (unless [HideInHierarchy]), under its entity's.</summary>
    public class Component
    {
        static long ids;

        public long Id { get; set; }
        public Entity Entity { get; internal set; }
        public GameObject GameObject { get; set; }
        public bool IsDisposed { get; private set; }

        public Component()
        {
            Id = ++ids;
            if (!GetType().IsDefined(typeof(HideInHierarchy), true)) GameObject = new GameObject(GetType().Name);
        }

        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Entity?.Remove(this);
            if (GameObject != null) UnityEngine.Object.Destroy(GameObject);
        }
    }

    public class Entity : Component
    {
        readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

        /// <summary>Adds a new K and runs its awake systems; one that is already there is disposed and replaced.</summary>
        public K AddComponent<K>() where K : Component, new()
        {
            // An existing component of the same type is disposed and replaced here. ET's
            // Entity.AddComponent throws instead when that type is already present.
            if (components.TryGetValue(typeof(K), out var old)) old.Dispose();
            var c = new K { Entity = this };
            components[typeof(K)] = c;
            if (c.GameObject != null && GameObject != null) c.GameObject.transform.SetParent(GameObject.transform, false);
            Game.EventSystem.Awake(c);
            return c;
        }

        public K GetComponent<K>() where K : Component => components.TryGetValue(typeof(K), out var c) ? (K)c : null;

        internal void Remove(Component c)
        {
            if (components.TryGetValue(c.GetType(), out var x) && x == c) components.Remove(c.GetType());
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            foreach (var c in components.Values.ToList()) c.Dispose();
            base.Dispose();
        }
    }

    public sealed class Scene : Entity { }

    public sealed class UI { }

    public static class ComponentFactory
    {
        /// <summary>
        /// fromPool is ignored and a new T is always made. In ET, fromPool fetches the component
        /// from the object pool.
        /// </summary>
        public static T Create<T, A>(A a, bool fromPool = true) where T : Component, new() => Awake(new T(), a);

        public static T CreateWithId<T, A>(long id, A a) where T : Component, new() => Awake(new T { Id = id }, a);

        static T Awake<T, A>(T c, A a) where T : Component
        {
            if (c.GameObject != null) c.GameObject.transform.SetParent(Game.Scene.GameObject.transform, false);
            Game.EventSystem.Awake(c, a);
            return c;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MessageHandlerAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        public string Type { get; }
        public EventAttribute(string type) { Type = type; }
    }

    public abstract class AEventBase : IEvent
    {
        public virtual void Handle() => throw Mismatch(0);
        public virtual void Handle(object a) => throw Mismatch(1);
        public virtual void Handle(object a, object b) => throw Mismatch(2);
        public void Handle(object a, object b, object c) => throw Mismatch(3);
        Exception Mismatch(int n) => new ArgumentException($"event {GetType().Name} does not take {n} arguments");
    }

    public abstract class AEvent<A> : AEventBase
    {
        public override void Handle(object a) => Run((A)a);
        public abstract void Run(A a);
    }

    public abstract class AEvent<A, B> : AEventBase
    {
        public override void Handle(object a, object b) => Run((A)a, (B)b);
        public abstract void Run(A a, B b);
    }

    /// <summary>Registry of [ObjectSystem] awake/update systems, [Event] handlers and [MessageHandler]s; runs update systems each frame.</summary>
    public sealed class EventSystem
    {
        readonly Dictionary<Type, List<object>> awakes = new Dictionary<Type, List<object>>();
        readonly Dictionary<Type, List<IUpdateSystem>> updates = new Dictionary<Type, List<IUpdateSystem>>();
        readonly Dictionary<string, List<IEvent>> events = new Dictionary<string, List<IEvent>>();
        readonly List<IMHandler> handlers = new List<IMHandler>();
        readonly List<Component> updating = new List<Component>();

        public EventSystem() { HostLoop.Frame += Update; }

        static void Add<K, V>(Dictionary<K, List<V>> map, K key, V value)
        {
            if (!map.TryGetValue(key, out var list)) map[key] = list = new List<V>();
            list.Add(value);
        }

        public void Add(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => !t.IsAbstract))
            {
                if (type.IsDefined(typeof(ObjectSystemAttribute), false))
                {
                    var system = Activator.CreateInstance(type);
                    if (system is IAwakeSystem a) Add(awakes, a.Type(), system);
                    if (system is IUpdateSystem u) Add(updates, u.Type(), u);
                }
                foreach (var e in type.GetCustomAttributes<EventAttribute>(false)) Add(events, e.Type, (IEvent)Activator.CreateInstance(type));
                if (type.IsDefined(typeof(MessageHandlerAttribute), false)) handlers.Add((IMHandler)Activator.CreateInstance(type));
            }
        }

        IEnumerable<object> AwakeSystems(Component c) => awakes.TryGetValue(c.GetType(), out var list) ? list : Enumerable.Empty<object>();

        void Started(Component c)
        {
            if (updates.ContainsKey(c.GetType())) updating.Add(c);
        }

        public void Awake(Component c)
        {
            foreach (var s in AwakeSystems(c).OfType<IAwake>()) s.Run(c);
            Started(c);
        }

        public void Awake<A>(Component c, A a)
        {
            foreach (var s in AwakeSystems(c).OfType<IAwake<A>>()) s.Run(c, a);
            Started(c);
        }

        public void Awake<A, B>(Component c, A a, B b)
        {
            foreach (var s in AwakeSystems(c).OfType<IAwake<A, B>>()) s.Run(c, a, b);
            Started(c);
        }

        void Update()
        {
            updating.RemoveAll(c => c.IsDisposed);
            foreach (var c in updating.ToList())
                foreach (var s in updates[c.GetType()])
                {
                    if (c.IsDisposed) break;
                    try { s.Run(c); }
                    catch (Exception e) { Log.Error(e); }
                }
        }

        /// <summary>
        /// An exception from one handler skips the remaining handlers and reaches the caller. ET's
        /// EventSystem.Run catches and logs each handler's exception and goes on to the next, and
        /// the same difference holds for the two-argument Run below.
        /// </summary>
        public void Run(string type, object a)
        {
            if (events.TryGetValue(type, out var list)) foreach (var e in list) e.Handle(a);
        }

        public void Run(string type, object a, object b)
        {
            if (events.TryGetValue(type, out var list)) foreach (var e in list) e.Handle(a, b);
        }

        /// <summary>Hands a received message to every handler of its type.</summary>
        public void Dispatch(Session session, object message)
        {
            var matching = handlers.Where(h => h.GetMessageType() == message.GetType()).ToList();
            if (matching.Count == 0) Log.Warning("no handler for " + message.GetType().Name);
            foreach (var h in matching) h.Handle(session, message).Coroutine();
        }
    }

    [ObjectSystem]
    public class SessionAwakeSystem : AwakeSystem<Session, ETModel.Session>
    {
        public override void Awake(Session self, ETModel.Session session) => self.Awake(session);
    }

    /// <summary>Wraps an ETModel.Session: Call matches replies by RpcId; other messages go to the [MessageHandler]s.</summary>
    public sealed class Session : Entity
    {
        static int rpcIds;
        readonly Dictionary<int, ETTaskCompletionSource<IResponse>> calls = new Dictionary<int, ETTaskCompletionSource<IResponse>>();

        public ETModel.Session session;

        public void Awake(ETModel.Session s)
        {
            session = s;
            s.MessageReceived += OnMessage;
            s.Disposed += OnModelDisposed;
        }

        void OnMessage(object message)
        {
            if (message is IResponse response && calls.TryGetValue(response.RpcId, out var call))
            {
                calls.Remove(response.RpcId);
                call.SetResult(response);
            }
            else Game.EventSystem.Dispatch(this, message);
        }

        void OnModelDisposed(int error) => Dispose();

        public ETTask<IResponse> Call(IRequest request)
        {
            var call = new ETTaskCompletionSource<IResponse>();
            if (IsDisposed) call.SetException(new Exception($"session {session.RemoteAddress} is disposed"));
            else
            {
                request.RpcId = ++rpcIds;
                calls[request.RpcId] = call;
                Send(request);
            }
            return call.Task;
        }

        public void Send(IMessage message) => session.Send((Google.Protobuf.IMessage)message);

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            session.MessageReceived -= OnMessage;
            session.Disposed -= OnModelDisposed;
            session.Dispose();
            var pending = calls.Values.ToList();
            calls.Clear();
            foreach (var call in pending) call.SetException(new Exception($"session {session.RemoteAddress} disposed, error {session.Error}"));
        }
    }

    public class SessionComponent : Component
    {
        public static SessionComponent Instance;
        public Session Session;

        public SessionComponent() { Instance = this; }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            Session?.Dispose();
            if (Instance == this) Instance = null;
        }
    }

    public static class Log
    {
        public static void Info(string msg) => UnityEngine.Debug.Log(msg);
        public static void Debug(string msg) => UnityEngine.Debug.Log(msg);
        public static void Warning(string msg) => UnityEngine.Debug.LogWarning(msg);
        public static void Error(string msg) => UnityEngine.Debug.LogError(msg);
        public static void Error(Exception e) => UnityEngine.Debug.LogError(e.ToString());
    }

    public static class JsonHelper
    {
        public static string ToJson(object obj) => JsonMapper.ToJson(obj);
        public static T FromJson<T>(string str) => JsonMapper.ToObject<T>(str);
    }

    public class BDebug : BDFramework.Core.Tools.BDebug { }
}
