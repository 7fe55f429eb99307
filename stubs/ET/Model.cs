// Stand-in for ET's model side (ETModel): Game.Scene, Entity/Component, object systems, timers, helpers, resources.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using UnityEngine;

namespace ETModel
{
    public class Component
    {
        public Entity Entity { get; internal set; }
        public bool IsDisposed { get; private set; }

        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Entity?.Remove(this);
        }
    }

    public class Entity : Component
    {
        readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

        /// <summary>Adds a new K; one that is already there is disposed and replaced.</summary>
        public K AddComponent<K>() where K : Component, new()
        {
            // An existing K is disposed and replaced here, unlike ET, where adding a component
            // type that the entity already has throws.
            if (components.TryGetValue(typeof(K), out var old)) old.Dispose();
            // No awake system runs for the new component in this stub, unlike ET, whose
            // AddComponent has its event system call the matching Awake.
            var c = new K { Entity = this };
            components[typeof(K)] = c;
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

    public static class Game
    {
        public static Scene Scene { get; } = new Scene();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ObjectSystemAttribute : Attribute { }

    public abstract class AwakeSystem<T> : IAwakeSystem, IAwake
    {
        public Type Type() => typeof(T);
        public void Run(object o) => Awake((T)o);
        public abstract void Awake(T self);
    }

    public abstract class AwakeSystem<T, A> : IAwakeSystem, IAwake<A>
    {
        public Type Type() => typeof(T);
        public void Run(object o, A a) => Awake((T)o, a);
        public abstract void Awake(T self, A a);
    }

    public abstract class AwakeSystem<T, A, B> : IAwakeSystem, IAwake<A, B>
    {
        public Type Type() => typeof(T);
        public void Run(object o, A a, B b) => Awake((T)o, a, b);
        public abstract void Awake(T self, A a, B b);
    }

    public abstract class UpdateSystem<T> : IUpdateSystem
    {
        public Type Type() => typeof(T);
        public void Run(object o) => Update((T)o);
        public abstract void Update(T self);
    }

    /// <summary>Waits on game time (Time.time), checked once a frame.</summary>
    public class TimerComponent : Component
    {
        readonly List<(float due, ETTaskCompletionSource source)> timers = new List<(float, ETTaskCompletionSource)>();

        public TimerComponent() { HostLoop.Frame += Tick; }

        void Tick()
        {
            var now = Time.time;
            var due = timers.Where(t => t.due <= now).ToList();
            timers.RemoveAll(t => t.due <= now);
            foreach (var t in due) t.source.SetResult();
        }

        public ETTask WaitAsync(long time)
        {
            var source = new ETTaskCompletionSource();
            // The due time is in game seconds from Time.time, so time scale and pauses change it,
            // unlike ET's timer, which counts clock milliseconds.
            timers.Add((Time.time + time / 1000f, source));
            return source.Task;
        }

        public override void Dispose()
        {
            HostLoop.Frame -= Tick;
            base.Dispose();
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

    /// <summary>
    /// GetAsset ignores its bundle name and loads from Resources, unlike ET, which looks the prefab
    /// up among assets of a loaded AssetBundle.
    /// </summary>
    public class ResourcesComponent : Component
    {
        /// <summary>Bundles are folders of Resources: the asset is the prefab of that name.</summary>
        public UnityEngine.Object GetAsset(string bundleName, string prefab) => Resources.Load<GameObject>(prefab);
    }

    /// <summary>
    /// Get loads from Resources by the holder's name and key, unlike ET, which reads the key from
    /// the object's ReferenceCollector.
    /// </summary>
    public static class GameObjectHelper
    {
        /// <summary>An asset a holder object references by key: the resource key under the holder's name.</summary>
        public static T Get<T>(GameObject gameObject, string key) where T : UnityEngine.Object => (T)Resources.Load(gameObject.name + "/" + key, typeof(T));
    }

    public static class RandomHelper
    {
        static readonly System.Random random = new System.Random();
        public static int RandomNumber(int lower, int upper) => random.Next(lower, upper);
    }

    public class ComponentView : MonoBehaviour
    {
        public object Component { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HideInHierarchy : Attribute { }
}
