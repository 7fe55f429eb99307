/*
 * Forwards the framework awake of KCPStateManage to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class KCPConnectStateEventAwakeSystem:AwakeSystem<KCPStateManage>
    {
        public override void Awake(KCPStateManage self)
        {
            self.Awake();
        }
    }
}
