/*
 * Holds the player's payment data: the product list fetched over HTTP, the server config
 * (endpoints, VIP tiers, monster config) and the player's charge record. VIP level and daily-gift
 * state are derived from these. Awake registers two proto listeners and starts a first
 * product-list request. The config handler overwrites the endpoint fields and requests the list
 * again. Whichever of the config and charge-details replies comes second publishes Msg.VipInfoGet,
 * so listeners are told only once both have arrived. Product queries return empty lists until a
 * list request has succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UI;
using BDFramework.UFlux;
using ETHotfix;
using ETModel;
using UnityEngine;
using UnityEngine.Networking;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
    [ObjectSystem]
    public class ChargeComponentSystem : AwakeSystem<ChargeComponent>
    {
        public override void Awake(ChargeComponent self)
        {
            self.Awake();
        }
    }

    public class ChargeComponent : Component
    {
        /// <summary>
        /// Default endpoints. The server-config handler replaces both with the values it receives.
        /// </summary>
        private string ListAddress = "http://203.0.113.10:8020/Product/list";
        private string OrderAddress = "http://203.0.113.10:8020/mOrder/UnifiedOrder";
        private int ChannelId = 1000;
        /// <summary>
        /// Used only as the last term of the request signature. Awake assigns it again.
        /// </summary>
        private string SignKey = "YOUR_SIGN_KEY";
        private string GameId = "1007";

        public int Level5000ChargeId = 1305;
        public int Newer1YuanChargeId = 1306;
        /// <summary>
        /// The daily-gift methods index this by VIP level minus one, and level 9 reuses the last
        /// entry.
        /// </summary>
        public int[] DayLimitGiftChargeIds = new[] {1307, 1308, 1309, 1310, 1311, 1312, 1313, 1314};
        public ChargeModel GameChargeModel;

        /// <summary>
        /// Reflects the most recent product-list reply. A failed request leaves it unchanged.
        /// </summary>
        public bool
            IsGetDataSuccess; //是否成功请求,上来请求一次,确保在请求充值列表之前能请求到应用ID,游戏ID等数据,前面的数据可以手动赋值;,

        public Actor_GetUserChargeDetails UserChargeDetails;

        public List<VipData> VipDataList;

        private bool IsServerConfigGet; //从服务器获取是配置信息
        private bool IsUserChargeDetailsGet; //获取玩家充值记录

        public List<MonsterConfigData>
            Monsters; //怪物配置

        /// <summary>
        /// DayLimitGiftAction raises this from 0 to 1 on the first showing. The charge-details
        /// handler queues the gift popup only while it is 0.
        /// </summary>
        public int DayLimitShowCount = 0; //日限量

        /// <summary>
        /// 单例
        /// </summary>
        public static ChargeComponent Instance { get; private set; }

        public void Awake()
        {
            Instance = this;
            Monsters = new List<MonsterConfigData>();
            DataListenerTools.AddListener<Actor_GetServerConfig>(
                DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.Actor_GetServerConfig,
                resp =>
                {
                    GameId = resp.GameId;
                    ListAddress = resp.ListAddress;
                    OrderAddress = resp.OrderAddress;
                    // VipDataList is replaced on each config reply. Monsters keeps its earlier
                    // entries and is appended to.
                    VipDataList = new List<VipData>();
                    foreach (var item in resp.VipInfo)
                    {
                        VipDataList.Add(item);
                    }

                    foreach (var item in resp.MonsterInfos)
                    {
                        Monsters.Add(item);
                    }

                    // Requests the list again with the GameId and ListAddress just received.
                    GetProductList();
                    IsServerConfigGet = true;
                    if (IsUserChargeDetailsGet)
                    {
                        // AddData followed by SetData with an empty value notifies VipInfoGet
                        // listeners. The value carries no data.
                        DataListenerTools.AddData(
                            DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.VipInfoGet);
                        DataListenerTools.SetData(
                            DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.VipInfoGet, "");
                    }
                });
            DataListenerTools.AddListener<Actor_GetUserChargeDetails>(
                DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.UserChargeDetails,
                p =>
                {
                    UserChargeDetails = p;
                    Debug.Log("获取玩家充值记录成功");
                    IsUserChargeDetailsGet = true;
                    if (IsServerConfigGet)
                    {
                        DataListenerTools.AddData(
                            DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.VipInfoGet);
                        DataListenerTools.SetData(
                            DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.VipInfoGet, "");
                    }

                    //日限量显示
                    if (DayLimitShowCount == 0 && !Instance.DayLimitGiftHasBuy())
                    {
                        // Queued only while the gift has not been shown yet and DayLimitGiftHasBuy
                        // reports it as unbought.
                        NoviceComponent.Instance.FirPoputUpQueue.Enqueue(WinEnum.Win_DayLimitGift);
                    }
                });
            //正式服务器
            //应用ID
            ChannelId = 1000;
            //渠道密钥
            SignKey = "YOUR_SIGN_KEY";
            // This first request uses the default GameId and endpoints, before any server config
            // has arrived.
            GetProductList();
        }

        //此档次日限量商品是否已经购买(每日重置)
        public bool DayLimitGiftHasBuy()
        {
            // Levels 1 to 8 map to entries 0 to 7, and level 9 also maps to entry 7. Level 0 or
            // any other level keeps the default first entry. Example: VIP level 3 checks the third
            // id.
            var vipLevel = GetRoleVipLevel();
            var goodId = DayLimitGiftChargeIds[0];
            switch (vipLevel)
            {
                case 1:
                    goodId = DayLimitGiftChargeIds[0];
                    break;
                case 2:
                    goodId = DayLimitGiftChargeIds[1];
                    break;
                case 3:
                    goodId = DayLimitGiftChargeIds[2];
                    break;
                case 4:
                    goodId = DayLimitGiftChargeIds[3];
                    break;
                case 5:
                    goodId = DayLimitGiftChargeIds[4];
                    break;
                case 6:
                    goodId = DayLimitGiftChargeIds[5];
                    break;
                case 7:
                    goodId = DayLimitGiftChargeIds[6];
                    break;
                case 8:
                    goodId = DayLimitGiftChargeIds[7];
                    break;
                case 9:
                    goodId = DayLimitGiftChargeIds[7];
                    break;
            }

            // Missing charge details count as bought, which keeps the popup from being queued
            // before the data arrives.
            if (UserChargeDetails == null || UserChargeDetails.DayBuyChargeGoods == null) return true;
            return UserChargeDetails.DayBuyChargeGoods.Contains(goodId);
        }

        //日限量礼包动作
        public void DayLimitGiftAction()
        {
            // Picks the same id as DayLimitGiftHasBuy, by VIP level.
            var vipLevel = GetRoleVipLevel();
            var goodId = DayLimitGiftChargeIds[0];
            switch (vipLevel)
            {
                case 1:
                    goodId = DayLimitGiftChargeIds[0];
                    break;
                case 2:
                    goodId = DayLimitGiftChargeIds[1];
                    break;
                case 3:
                    goodId = DayLimitGiftChargeIds[2];
                    break;
                case 4:
                    goodId = DayLimitGiftChargeIds[3];
                    break;
                case 5:
                    goodId = DayLimitGiftChargeIds[4];
                    break;
                case 6:
                    goodId = DayLimitGiftChargeIds[5];
                    break;
                case 7:
                    goodId = DayLimitGiftChargeIds[6];
                    break;
                case 8:
                    goodId = DayLimitGiftChargeIds[7];
                    break;
                case 9:
                    goodId = DayLimitGiftChargeIds[7];
                    break;
            }

            // Does nothing until the player's purchase list is known.
            if (UserChargeDetails == null || UserChargeDetails.DayBuyChargeGoods == null) return;

            if (!UserChargeDetails.DayBuyChargeGoods.Contains(goodId))
            {
                // The first call shows the window and marks it shown. Later calls show it only
                // when a random draw between 1 and 100 is 20 or below.
                if (DayLimitShowCount == 0)
                {
                    DayLimitShowCount++;
                    UIManager.Inst.ShowWindow(WinEnum.Win_DayLimitGift, true, BDFramework.UFlux.UILayer.Top);
                }
                else
                {
                    if (RandomHelper.RandomNumber(1, 100) <= 20)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_DayLimitGift, true, BDFramework.UFlux.UILayer.Top);
                    }
                }
            }
        }

        //获取商品
        public ChargeModel.Charge GetChargeByGoodId(int id)
        {
            // Needs a parsed product list, and returns null when no product has this id.
            return GameChargeModel.data.Find(p => { return p.Id == id; });
        }

        //根据充值金额返回vip等级
        public int GetVipLevel(int charge)
        {
            // Relies on VipDataList (filled by the config reply) being in ascending Price order.
            // The loop keeps the level of the last tier whose Price is at most charge and stops at
            // the first higher price. Example with prices 10, 50 and 100: a charge of 60 gives the
            // second tier's level, and a charge of 5 gives 0.
            int viplevel = 0;
            foreach (var item in VipDataList)
            {
                if (charge < item.Price) break;
                viplevel = item.Level;
            }

            return viplevel;
        }

        //获取用户VIP等级
        public int GetRoleVipLevel()
        {
            // Stays 0 when no charge record has arrived yet.
            int charge = 0; //获取玩家充值记录

            if (UserChargeDetails != null)
            {
                charge = UserChargeDetails.TotalCharge;
            }

            return GetVipLevel(charge);
        }

        //获取玩家总充值
        public int GetRoleTotalCharge()
        {
            int charge = 0; //获取玩家充值记录

            if (UserChargeDetails != null)
            {
                charge = UserChargeDetails.TotalCharge;
            }

            return charge;
        }

        public void GetUserChargeDetails()
        {
            // Only sends the request. The reply comes back through the UserChargeDetails listener
            // registered in Awake.
            SessionComponent.Instance.Session.Send(new Actor_GetUserChargeDetails());
        }


        //动态获取(只获取商城里面的)
        public List<ChargeModel.Charge> GetCustomCharge()
        {
            List<ChargeModel.Charge> customCharge = new List<ChargeModel.Charge>();
            // Empty until a list request has succeeded. Products are picked by the "[商城]" tag in
            // their name.
            if (!IsGetDataSuccess) return customCharge;
            foreach (var item in GameChargeModel.data)
            {
                if (item.name.Contains("[商城]"))
                {
                    customCharge.Add(item);
                }
            }

            return customCharge;
        }

        //动态获取每日优惠
        public List<ChargeModel.Charge> GetDayDiscountCharge()
        {
            List<ChargeModel.Charge> customCharge = new List<ChargeModel.Charge>();
            // Same filter as GetCustomCharge, using the "[日礼包]" tag.
            if (!IsGetDataSuccess) return customCharge;
            foreach (var item in GameChargeModel.data)
            {
                if (item.name.Contains("[日礼包]"))
                {
                    customCharge.Add(item);
                }
            }

            return customCharge;
        }
        
          //动态获取每周优惠
        public List<ChargeModel.Charge> GetWeekDiscountCharge()
        {
          
            List<ChargeModel.Charge> customCharge = new List<ChargeModel.Charge>();
            // Same filter, using the "[周礼包]" tag.
            if (!IsGetDataSuccess) return customCharge;
            foreach (var item in GameChargeModel.data)
            {
                if (item.name.Contains("[周礼包]"))
                {
                    customCharge.Add(item);
                }
            }
            return customCharge;
        }


        public void GetProductList()
        {
            // Runs the request as a coroutine, so the list fields are updated later, not on
            // return.
            IEnumeratorTool.StartCoroutine(GetProductListIEnumerator());
        }

        private IEnumerator GetProductListIEnumerator()
        {
            // Milliseconds since the Unix epoch, used both as a form field and inside the
            // signature.
            string tStamp = ConvertDateTimeToLong().ToString();
            WWWForm w = new WWWForm();
            w.AddField("gameId", GameId);
            w.AddField("channelId", ChannelId);
            w.AddField("ts", tStamp);
            // The signature is the MD5 hex of channelId, ts, gameId and the key, joined in exactly
            // this order. The order of this string matters, not the order of the form fields.
            string strSign = MD5($"channelId={ChannelId}&ts={tStamp}&gameId={GameId}&key={SignKey}");
            w.AddField("sign", strSign);
            using (UnityWebRequest webRequest = UnityWebRequest.Post(ListAddress, w))
            {
                //发送请求
                yield return webRequest.SendWebRequest();

                // On failure, the earlier GameChargeModel and IsGetDataSuccess are left as they
                // were.
                if (webRequest.isHttpError || webRequest.isNetworkError)
                {
                    Debug.Log(webRequest.error);
                }
                else
                {
                    Debug.Log(webRequest.downloadHandler.text);
                    GameChargeModel = JsonHelper.FromJson<ChargeModel>(webRequest.downloadHandler.text);
                    // Success needs code 1 and no msg. Any other reply clears IsGetDataSuccess but
                    // still replaces GameChargeModel.
                    if (GameChargeModel.code == 1 && GameChargeModel.msg == null)
                    {
                        Debug.Log("获取商品列表成功！");
                        IsGetDataSuccess = true;
                    }
                    else
                    {
                        IsGetDataSuccess = false;
                    }
                }

                //彻底释放请求
                webRequest.Dispose();
            }
        }

        private string MD5(string strText)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strText));

            // A 16-byte hash at two hex characters per byte gives a 32-character lowercase string.
            StringBuilder strbul = new StringBuilder(40);
            for (int i = 0; i < result.Length; i++)
            {
                //x2命令将十进制的数转化为十六进制表示,小于等于0xf的会自动补0
                strbul.Append(result[i].ToString("x2"));
            }

            return strbul.ToString();
        }

        /// <summary>
        /// 时间戳转化为13位的时间格式
        /// </summary>
        private long ConvertDateTimeToLong()
        {
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime(); //转化为世界时间(转化为世界时间后即为32位时间戳)

            // Ticks are 100 ns units, so dividing by 10000 turns them into milliseconds.
            long milliseconds = (dt.Ticks - 621355968000000000) /
                                10000; //世界时间为1970年1月1号开始的，而Ticks为0001年1月3号开始的即会有621355968000000000个10纳秒
            return milliseconds;
        }
    }

    /// <summary>
    /// Shape that JsonHelper maps the product-list reply onto.
    /// </summary>
    public class ChargeModel
    {
        public int code { get; set; }
        public string msg { get; set; }
        public List<Charge> data { get; set; }

        /// <summary>
        /// One product. Its name carries tags such as "[商城]" that the filter methods select on.
        /// </summary>
        public class Charge
        {
            public int Id { get; set; }
            public string name { get; set; }
            public double price { get; set; }
            public string expand { get; set; }
            public string productDesc { get; set; }
            public int gold { get; set; }
            public string remark { get; set; }
        }
    }
}
