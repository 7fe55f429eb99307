/*
 * Forwards the framework awake of KCPLocalizationDispose to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class KCPDisconnectDisposeAwakeSystem:AwakeSystem<KCPLocalizationDispose>
    {
        public override void Awake(KCPLocalizationDispose self)
        {
            self.Awake();
        }
    }
}
