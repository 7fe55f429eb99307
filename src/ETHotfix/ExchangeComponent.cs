/*
 * Requests exchange data from the server and caches the reply for lookup by item id or by exchange
 * id. GetExchangeInfo sends a request on every call but registers the reply listener only once,
 * guarded by a flag. That listener replaces ExchangeInfos whenever a reply arrives.
 */
using BDFramework.DataListener;
using Google.Protobuf.Collections;
using System.Linq;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ExchangeComponentSystem : AwakeSystem<ExchangeComponent>
    {
        public override void Awake(ExchangeComponent self)
        {
            self.Awake();
        }
    }

    public class ExchangeComponent : Component
    {
        public static ExchangeComponent Instance;

        public RepeatedField<ExchangeInfo> ExchangeInfos;

        /// <summary>
        /// Set on the first GetExchangeInfo call so that repeated requests do not stack duplicate
        /// listeners.
        /// </summary>
        private bool exchangeListenerAdded;

        public void Awake()
        {
            Instance = this;
        }

        public void GetExchangeInfo()
        {
            Actor_ExchangeInfo request = new Actor_ExchangeInfo();
            SessionComponent.Instance.Session.Send(request);

            if (this.exchangeListenerAdded) return;
            this.exchangeListenerAdded = true;

            //接受返回协议
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllExchangeInfo, (Actor_ExchangeInfo p) =>
            {
                this.ExchangeInfos =  p.ExchangeInfos;
            });

        }

        /// <summary>
        /// Both lookups copy the list and return the first match or null. ExchangeInfos must
        /// already hold a reply.
        /// </summary>
        public ExchangeInfo GetExchangeInfoByItemId(long itemId)
        {
            return ExchangeInfos.ToList().Find(o => o.ItemInfo.ItemId == itemId);
        }
        public ExchangeInfo GetExchangeInfoById(long id)
        {
            return ExchangeInfos.ToList().Find(o => o.ExchangeId == id);

        }
    }
}
