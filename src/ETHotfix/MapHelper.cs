/*
 * Holds static match data for the client: cannon multiple and battery lists filled by other code,
 * plus lookups that scan them in list order. GetLobbyMapInfo and StartMatch go through
 * SessionComponent.Instance.Session, so they need a finished gate login. Lobby maps are published
 * through the "LobbyMaps" data service, while StartMatch sends the ready message, waits one second
 * and then fires a batch of data requests.
 */
using UnityEngine;
using ETModel;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using Google.Protobuf.Collections;
using Game;

namespace ETHotfix
{
    public static class MapHelper
    {
        /// <summary>
        /// 炮台倍数信息
        /// </summary>
        public static RepeatedField<CannonMultipleInfo> CannonMultipleInfos = new RepeatedField<CannonMultipleInfo>();
        /// <summary>
        /// 炮池信息
        /// </summary>
        public static RepeatedField<BatteryInfo> BatteryInfos = new RepeatedField<BatteryInfo>();

        public static int CurrentMapId;


        /// <summary>
        /// 获得处于在战斗状态的炮台数量
        /// </summary>
        /// <returns></returns>
        public static int GetInBattleCount()
        {
            // Counts batteries with IsInBattle set; an empty list gives 0.
            int count = 0;
            foreach (var battery in BatteryInfos)
            {
                if (battery.IsInBattle)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 获得已经装备的倍数信息
        /// </summary>
        /// <returns></returns>
        public static CannonMultipleInfo GetEquipedCannonMultipleInfo()
        {
            // Returns the first item with IsEquip in list order, or null when none is equipped or
            // the list is empty.
            foreach (var item in CannonMultipleInfos)
            {
                if (item.IsEquip)
                {
                    return item;
                }
            }
            return null;
          

        }


        /// <summary>
        /// Starts from element 0 and swaps only to an unlocked item with a strictly higher Level.
        /// Example: levels [1 locked, 3 unlocked, 5 locked, 3 unlocked] give the first 3; if every
        /// item is locked, element 0 is returned although locked.
        /// </summary>
        public static CannonMultipleInfo CannonMultipleMaxUnloCkInfo()
        {

            if (CannonMultipleInfos == null ||CannonMultipleInfos.Count ==0)
            {
                return null;
            }

            CannonMultipleInfo cannonMultipleInfo = CannonMultipleInfos[0];

            foreach (var item in CannonMultipleInfos)
            {
                if (item.IsUnLock && item.Level > cannonMultipleInfo.Level)
                {
                    cannonMultipleInfo = item;
                }
            }
            return cannonMultipleInfo;
        }

        /// <summary>
        /// 获取指定武器的装备信息
        /// </summary>
        /// <param name="weapon"></param>
        /// <returns></returns>
        public static CannonMultipleInfo GetCannonMultipleInfoByWeapon(string weapon)
        {
            // Exact, case-sensitive match on PrefabPath; the first match wins and null means none
            // matched.
            foreach (var cannonMultipleInfo in CannonMultipleInfos)
            {
                if (cannonMultipleInfo.PrefabPath == weapon)
                {
                    return cannonMultipleInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// 请求地图信息
        /// </summary>
        /// <returns></returns>
        public static async ETVoid GetLobbyMapInfo()
        {
            //gate 作为中转，上报请求地图信息的消息到game服务器
            C2G_GetLobbyMapInfo ctg = new C2G_GetLobbyMapInfo();

            // The reply's LobbyMapInfos are stored under Msg.LobbyMaps; AddData registers the key
            // before SetData writes the list.
            G2C_GetLobbyMapInfo gtc = (G2C_GetLobbyMapInfo)await SessionComponent.Instance.Session.Call(ctg);

            //通知service
            var service = DataListenerServer.GetService("LobbyMaps");
            DataListenerTools.AddData(service, Msg.LobbyMaps);
            DataListenerTools.SetData(service, Msg.LobbyMaps, gtc.LobbyMapInfos,true);
        }






        public static async ETTask  StartMatch(int mapId)
        {
            BDebug.LogError("StartMatch");
            C2G_StartMatch_Req c2G_StartMatch = new C2G_StartMatch_Req();

            G2C_StartMatch_Back g2C_StartMatch_Back = (G2C_StartMatch_Back)await SessionComponent.Instance.Session.Call(c2G_StartMatch);

            // A failed reply is logged and nothing below is sent.
            if (g2C_StartMatch_Back.Error != ErrorCode.ERR_Success)
            {
                Log.Error("进入房间失败！请重试！");
                return;
            }


            // Send does not wait for a reply; the data requests go out only after this ready
            // message and a one-second wait on TimerComponent.
            SessionComponent.Instance.Session.Send(new Actor_GamerReady_MeldaVex() { MapId = mapId });

            //开始初始化流程
            await ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>().WaitAsync(1000);

            //请求游戏配置
            SessionComponent.Instance.Session.Send(new Actor_GetServerConfig());
            //获取所有炮塔
            SessionComponent.Instance.Session.Send(new Actor_GetBatteryInfo());
            //获取倍数信息
            SessionComponent.Instance.Session.Send(new Actor_GetCannonMultipleInfo());
            //获取背包信息
            BagComponent.Instance.GetBagInfos();
            //获取红包金额
            SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgress());
            //获取充值信息
            ChargeComponent.Instance.GetUserChargeDetails();
            SessionComponent.Instance.Session.Send(new Actor_ExchangeInfo());

            //发送请求id
            SessionComponent.Instance.Session.Send(new Actor_OnlineRewardData { });
            //等请求任务信息
            SessionComponent.Instance.Session.Send(new Actor_GetUserTask());
            //请求邮件信息
            SessionComponent.Instance.Session.Send(new Actor_GetUserMail());
            //请求排行
            SessionComponent.Instance.Session.Send(new Actor_GetRank());
            ////这里请求玩家首冲数据
            SessionComponent.Instance.Session.Send(new Actor_GetUserFirstCharge());

        }



    }
}
