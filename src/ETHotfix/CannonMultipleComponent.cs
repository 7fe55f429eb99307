/*
 * Owns a LeanGameObjectPool for the floating multiple readouts, plus a map of CannonMultiple
 * entities by id. Awake makes this the static Instance and configures the pool on its own
 * GameObject. CannonMultipleFactory later finds that pool through the scene component and spawns
 * from it. Equip and UnLock only look up the entity, and Remove disposes an entity while
 * RemoveNoDispose hands it over undisposed.
 */
using ETModel;
using BDFramework.ResourceMgr;
using System.Collections.Generic;
using UnityEngine;
using BDFramework;
using TMPro;
using Lean.Pool;
using System.Linq;

namespace ETHotfix
{
    [ObjectSystem]
    public class CannonMultipleComponentSystem : AwakeSystem<CannonMultipleComponent>
    {
        public override void Awake(CannonMultipleComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 炮台收集管理类
    /// 2018年12月4日原来名为Battery
    /// 2019年3月5日再次改名 CannonMultiple
    /// </summary>
    public class CannonMultipleComponent : Component
    {
        /// <summary>
        /// 所有的ID炮台
        /// </summary>
        private readonly Dictionary<long, CannonMultiple> idCannonMultiples = new Dictionary<long, CannonMultiple>();
        public static CannonMultipleComponent Instance { get; private set; }

        public LeanGameObjectPool lgp;

        public void Awake()
        {
            Instance = this;

            lgp = this.GameObject.AddComponent<LeanGameObjectPool>();

            // The pool stays disabled while its settings are assigned and is enabled only after
            // all of them are in place.
            lgp.enabled = false;
            string path = "Map/CannonMultiple/CannonMultiple";
            lgp.Prefab = BResources.Load<GameObject>(path);

            // Spawned and despawned clones notify their IPoolable components.
            lgp.Notification = LeanGameObjectPool.NotificationType.IPoolable;
            lgp.Preload = 0;
            // Nothing is created up front, and at most 30 clones exist. With Recycle on, spawning
            // past 30 reuses the oldest clone instead of failing.
            lgp.Capacity = 30;
            lgp.Recycle = true;
            // The pool is not kept across scene loads, and clone names are not stamped with an
            // index.
            lgp.Persist = false;
            lgp.Stamp = false;
            lgp.Warnings = false;

            lgp.enabled = true;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Disposes the tracked entities and clears Instance. The pool component stays on the
            // GameObject.
            base.Dispose();

            foreach (var id in idCannonMultiples.Values)
            {
                id.Dispose();
            }

            this.idCannonMultiples.Clear();

            Instance = null;
        }

        /// <summary>
        /// 装备
        /// </summary>
        /// <param name="cannonMultipleId"></param>
        /// <param name="isEquip"></param>
        public void Equip(int cannonMultipleId, bool isEquip)
        {
            idCannonMultiples.TryGetValue(cannonMultipleId, out CannonMultiple bullet);
        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="cannonMultipleId"></param>
        /// <param name="isUnLock"></param>
        public void UnLock(int cannonMultipleId, bool isUnLock)
        {
            idCannonMultiples.TryGetValue(cannonMultipleId, out CannonMultiple bullet);
        }

        /// <summary>
        /// 根据ID获取
        /// </summary>
        /// <param name="id"></param>
        public CannonMultiple Get(long id)
        {
            // Returns null when the id is absent.
            idCannonMultiples.TryGetValue(id, out CannonMultiple bullet);

            return bullet;
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="id"></param>
        public void Remove(long id)
        {
            // Takes the entity out of the map first, then disposes it if it was found.
            idCannonMultiples.TryGetValue(id, out CannonMultiple bullet);
            idCannonMultiples.Remove(id);
            bullet?.Dispose();
        }

        /// <summary>
        /// 根据ID删除不释放
        /// </summary>
        /// <param name="id"></param>
        public void RemoveNoDispose(long id)
        {
            // The caller takes ownership, because this component's Dispose no longer disposes it.
            idCannonMultiples.Remove(id);
        }

        /// <summary>
        /// 前有多少个
        /// </summary>
        public int Count
        {
            get
            {
                return idCannonMultiples.Count;
            }
        }

        public CannonMultiple[] GetAll()
        {
            // Returns a snapshot array of the current entities.
            return idCannonMultiples.Values.ToArray();
        }
    }

    public class CannonMultipleEquipEvent_NotifyWatcher : AEvent<int, bool>
    {
        public override void Run(int batteryId, bool isUnLock)
        {
            Game.Scene.GetComponent<CannonMultipleComponent>().Equip(batteryId, isUnLock);
        }
    }

    [Event("CannonMultipleUnLock")]
    public class CannonMultipleUnLockEvent_NotifyWatcher : AEvent<int, bool>
    {
        public override void Run(int cannonMultipleId, bool isUnLock)
        {
            // 注册解锁事件
            Game.Scene.GetComponent<CannonMultipleComponent>().UnLock(cannonMultipleId, isUnLock);
        }
    }
}
