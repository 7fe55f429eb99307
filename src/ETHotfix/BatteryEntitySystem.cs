/*
 * BatterySeat is the entity for one seat. The AwakeSystem routes the GameObject passed to
 * ComponentFactory into Awake. Awake parents the entity's own GameObject under that seat instance,
 * links a ComponentView back to the entity, and caches the Seat, Battery and Damage child
 * transforms. BatteryComponent places heroes at RoleTransf.
 */
using BDFramework.ResourceMgr;
using ETModel;
using Lean.Pool;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class BatteryAwakeSystem : AwakeSystem<BatterySeat, GameObject>
    {
        public override void Awake(BatterySeat self, GameObject gameObject)
        {
            self.Awake(gameObject);
        }
    }

    /// <summary>
    /// 坐椅
    /// 坐椅(英雄+子弹槽+阵位)
    /// 创建时在场景创建了空物体SeatGo
    /// 当上阵时创建Hero，放SeatGo下
    /// 2019年2月15日
    /// </summary>
    public sealed class BatterySeat : Entity
    {
        /// <summary>
        /// 坐椅
        /// </summary>
        public Transform SeatTransf { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public Transform RoleTransf { get; set; }
        /// <summary>
        /// 炮的伤害
        /// </summary>
        public Transform DamageTransf { get; set; }

        /// <summary>
        /// Each Find returns null when the instance has no child of that name. BatteryComponent
        /// needs a "Battery" child for hero placement.
        /// </summary>
        public void Awake(GameObject gameObject)
        {
            this.GameObject.transform.SetParent(gameObject.transform);
            // Lets the Unity object point back at its entity.
            this.GameObject.AddComponent<ComponentView>().Component = this;

            SeatTransf = gameObject.transform.Find("Seat");
            RoleTransf = gameObject.transform.Find("Battery");
            DamageTransf = gameObject.transform.Find("Damage");

        }

        public override void Dispose()
        {
            // Skips teardown on repeated Dispose calls.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
