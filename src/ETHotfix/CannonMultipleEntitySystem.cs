/*
 * CannonMultiple adopts an existing GameObject as its own and attaches a ComponentView that points
 * back to the entity. The AwakeSystem routes the creation argument into Awake.
 */
using ETModel;
using Lean.Pool;
using UnityEngine;
using BDFramework.ResourceMgr;
using BDFramework;

namespace ETHotfix
{
    [ObjectSystem]
    public class CannonMultipleAwakeSystem : AwakeSystem<CannonMultiple, GameObject>
    {
        public override void Awake(CannonMultiple self, GameObject gameObject)
        {
            self.Awake(gameObject);
        }
    }

    [HideInHierarchy]
    public sealed class CannonMultiple : Entity
    {
        public void Awake(GameObject gameObject)
        {
            // Unlike BatterySeat and HeroET, this replaces the entity's GameObject instead of
            // parenting under the passed one.
            this.GameObject = gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
