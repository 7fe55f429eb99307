/*
 * Hooks ItemGetComponent into the framework's awake phase by forwarding the system's Awake call to
 * the component's Awake.
 */
using BDFramework;
using BDFramework.Mgr;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ItemGetComponentSystem : AwakeSystem<ItemGetComponent>
    {
        public override void Awake(ItemGetComponent self)
        {
            self.Awake();
        }
    }
}
