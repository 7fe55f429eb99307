/*
 * Hooks NoviceComponent into the framework's awake stage and forwards the call straight to the
 * component's own Awake method.
 */
using BDFramework.DataListener;
using BDFramework.UFlux;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [ObjectSystem]
    public class NoviceComponentSystem : AwakeSystem<NoviceComponent>
    {
        public override void Awake(NoviceComponent self)
        {
            self.Awake();
        }
    }
    
}
