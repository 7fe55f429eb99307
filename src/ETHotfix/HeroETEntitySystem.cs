/*
 * HeroET is the entity for a hero standing in a battle seat. The AwakeSystem passes the parent
 * transform to Awake, which reparents the entity's GameObject while keeping its world position.
 * BatteryComponent adds the hero model as the first child. Child returns that model, and Dispose
 * destroys it after base disposal.
 */
using UnityEngine;
using BDFramework.ResourceMgr;
using Lean.Pool;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class HeroETAwakeSystem : AwakeSystem<HeroET, Transform>
    {
        public override void Awake(HeroET self, Transform parent)
        {
            self.Awake(parent);
        }
    }

    /// <summary>
    /// 英雄
    /// 2019年2月16日 11:28:30
    /// </summary>
    public sealed class HeroET : Entity
    {
        /// <summary>
        /// 英雄数据
        /// </summary>
        private BatteryInfo batteryInfo;

        /// <summary>
        /// 英雄
        /// </summary>
        public Transform Child
        {
            get
            {
                // Valid only after BatteryComponent has added the hero model under this
                // GameObject.
                return GameObject.transform.GetChild(0);
            }
        }

        public void Awake(Transform parent)
        {
            // Keeps world position, so BatteryComponent can set the seat position afterwards.
            this.GameObject.transform.SetParent(parent, true);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Destroys the hero model immediately, so it does not linger under the entity's
            // GameObject.
            Transform speed = this.GameObject.transform.GetChild(0);
            if (speed != null)
            {
                GameObject.DestroyImmediate(speed.gameObject);
            }
        }
    }
}
