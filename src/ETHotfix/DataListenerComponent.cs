/*
 * Creates two data listener services when the component awakes and exposes them, with the
 * component itself, through the static Instance. The ObjectSystem hook forwards the framework's
 * awake call to Awake.
 */
using BDFramework.DataListener;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class DataListenerComponentSystem : AwakeSystem<DataListenerComponent>
    {
        public override void Awake(DataListenerComponent self)
        {
            self.Awake();
        }
    }

    public class DataListenerComponent : Component
    {
        public static DataListenerComponent Instance { get; private set; }
        public void Awake()
        {
            Instance = this;

            ProtoDataListenerServer = DataListenerServer.Create("ProtoDataListenerServer");
            CustomDataListenerServer = DataListenerServer.Create("CustomDataListenerServer");
        }
        /// <summary>
        /// Null until Awake has run; other components reach both services through Instance.
        /// </summary>
        public DataListenerService ProtoDataListenerServer;
        public DataListenerService CustomDataListenerServer;
    }
}
