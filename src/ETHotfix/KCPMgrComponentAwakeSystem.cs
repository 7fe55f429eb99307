/*
 * Awakes KCPUseManage by first attaching its state and dispose child components and then calling
 * its own Awake, so both children already exist when that runs.
 */
using BDFramework.DataListener;
using BDFramework.UFlux;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class KCPMgrComponentAwakeSystem : AwakeSystem<KCPUseManage>
    {
        public override void Awake(KCPUseManage self)
        {
            self.AddComponent<KCPStateManage>();
            self.AddComponent<KCPLocalizationDispose>();
            self.Awake();
        }
    }
}
