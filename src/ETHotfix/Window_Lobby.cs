/*
 * Drives the lobby screen: it binds its widgets by transform path, wires button clicks to open
 * other windows, and subscribes to data-listener services that push broadcasts, map lists,
 * currency totals, VIP level, red points, rank heads, charge history and activity state. Init must
 * run first: it registers every listener and creates the global-message queue, and Open then
 * awaits a user-info call, fills the texts, publishes red-point data, loads the avatar and chooses
 * the novice step or popup. Broadcast messages share the IsInShow flag and GlobalMessageQueue, so
 * only one scrolls at a time and later ones wait in arrival order.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace ETHotfix
{

    /// <summary>
    /// Registers the window under its WinEnum id and the prefab path it is built from.
    /// </summary>
    [UI((int) WinEnum.Win_Lobby, "Windows/UFlux/Lobby/Window_Lobby")]
    public class Window_Lobby : AWindow<PropsLobbyWindow>
    {

        #region 组件绑定

        /// <summary>
        /// 昵称
        /// </summary>
        [TransformPath("PlayerState/PlayerName/nickName")]
        private Text txtNickName;

        /// <summary>
        /// vip等级
        /// </summary>
        [TransformPath("PlayerState/Vip/VipTxt")]
        private Text txtVip;

        /// <summary>
        /// 金币
        /// </summary>
        [TransformPath("TopHead/GoldCoinButton/num")]
        private Text txtGoldCoin;

        /// <summary>
        /// 红钻
        /// </summary>
        [TransformPath("TopHead/RedDiamondButton/num")]
        private Text txtRedDiamond;

        /// <summary>
        /// 用户头像
        /// </summary>
        [TransformPath("PlayerState/headImg")]
        private Image UserImg;

        /// <summary>
        /// 头像按钮
        /// </summary>
        [TransformPath("PlayerState/headImg")]
        private Button UserImgBtn;

        /// <summary>
        /// 邮件按钮
        /// </summary>
        [TransformPath("Activity/YouJian/YouJianBtn")]
        private Button btnMail;

        //超值首充按钮
        [TransformPath("Activity/ChaoZhiShouChong/ChaoZhiShouChongBtn")]
        private Button btnShouChong;

        //充值
        [TransformPath("Activity/ChongZhiShangCheng/ChongZhiShangChengBtn")]
        private Button btnShangCheng;

        //帮助
        [TransformPath("TopHead/DescriptionButton")]
        private Button btnHelp;

        //折扣礼包按钮
        [TransformPath("Activity/ZheKouLiBao/ZheKouLiBaoBtn")]
        private Button btnZheKou;

        //任务按钮
        [TransformPath("Activity/RenWu/RenWuBtn")]
        private Button btnTask;

        //福利按钮
        [TransformPath("Activity/FuLi/FuLiBtn")]
        private Button btnFuLi;

        //在线奖励按钮
        [TransformPath("Activity/ZaiXian/ZaiXianBtn")]
        private Button btnZaiXian;

        //招财猫
        [TransformPath("Activity/ZhaoCaiMao/ZhaoCaiBtn")]
        private Button btnZhaoCai;

        //存钱罐按钮
        [TransformPath("Activity/CunQianGuan/CunQianGuanBtn")]
        private Button btnCunQian;

        //月周卡按钮
        [TransformPath("Activity/YueZhouKa/YueZhouKaBtn")]
        private Button btnZhouYueKa;

        //排行榜
        [TransformPath("Activity/Ranking/Ranking")]
        private Button btnRank;

        //设置按钮
        [TransformPath("TopHead/SetButton")]
        private Button btnSetting;

        //vip按钮
        [TransformPath("PlayerState/Vip/vip")]
        private Button VipButton;
        //一元礼包按钮
        [TransformPath("Activity/YiYuanLiBao/YiYuanLiBaoBtn")]
        private Button YiYuanLiBaoButton;

        //千元红包按钮
        [TransformPath("Activity/QianYuanHongBao/QianYuanHongBaoBtn")]
        private Button QianYuanHongBaoButton;

        /// <summary>
        /// Parent of the VipIcon and VipTxt children; the VIP listener looks both up by name each
        /// time it runs.
        /// </summary>
        [TransformPath("PlayerState/Vip")]
        private Transform VipTrans;

        //矿鱼场按钮
        [TransformPath("KuangBtn")]
        private Button btnKuang;

        #endregion

        #region 变量数据

        //是否电量优化
        bool isBatteryOpen = false;
        #endregion


        #region GlobalMsg

        /// <summary>
        /// Root of the scrolling broadcast banner; it is hidden in Init and is active only while a
        /// message is moving.
        /// </summary>
        [TransformPath("GlobalMessage")]
        private Transform GlobalMsgTrans;

        /// <summary>
        /// Template text under "Bg/Text"; each broadcast clones it, and the template itself is
        /// never moved.
        /// </summary>
        private Transform GlobalMessageText;

        /// <summary>
        /// Holds broadcasts that arrive while another is scrolling; they are played first in, first
        /// out.
        /// </summary>
        private Queue<string> GlobalMessageQueue;

        /// <summary>
        /// True from the moment ShowGlobalMessage starts until its tween completes; incoming
        /// broadcasts check it to decide between queueing and showing.
        /// </summary>
        private bool IsInShow = false;
        #endregion

        private Actor_GetRedPocketProgress redPocketData = new Actor_GetRedPocketProgress();

        public Window_Lobby(string path) : base(path)
        {

        }

        public override void Init()
        {
            // base.Init runs before any of the bound fields below is read.
            base.Init();

            // The queue must exist before the GlobalMessage listener is attached, because that
            // listener may enqueue immediately.
            GlobalMessageQueue = new Queue<string>();
            GlobalMessageText = GlobalMsgTrans.Find("Bg/Text");
            GlobalMsgTrans.gameObject.SetActive(false);

            DataListenerTools.AddListener<Actor_GlobalMessage>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GlobalMessage, p =>
            {
                // If a message is already moving, this one waits; the tween's completion callback
                // dequeues it later.
                if (IsInShow)
                {
                    GlobalMessageQueue.Enqueue(p.Info);
                }
                else
                {
                    ShowGlobalMessage(p.Info);
                }
            });

             //创建大厅dataserver 监听 游戏内切换场景
            DataListenerServer.Create("ChangeWindow");

            //地图监听
            var lobbyService = DataListenerServer.Create("LobbyMaps");
            // On the map list, every entry is logged and then a match request for map 1 is
            // started.
            DataListenerTools.AddListener(lobbyService, Msg.LobbyMaps, o =>
            {
                // The payload is cast with as, so it must be a RepeatedField<LobbyMapInfo>; any
                // other type gives null and the Count read throws.
                var list = o as RepeatedField<LobbyMapInfo>;
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    BDebug.Log(item.Id + "name:" + item.MapName);
                }
                //请求匹配1号地图
                MapHelper.StartMatch(1).Coroutine();
                MapHelper.CurrentMapId = 100;
            });
            // The listener above is attached before this request is started; Coroutine() starts
            // the task without awaiting it.
            MapHelper.GetLobbyMapInfo().Coroutine();


            //btnListen
            btnMail.onClick.AddListener(this.OnMailBtnClick);
            // The five buttons below all open Win_FuLi and then send it ShowFuLi with a different
            // string argument, from "1" to "5". The window is always shown before the message is
            // sent.
            btnShouChong.onClick.AddListener(this.OnShouChongBtnClick);
            btnZheKou.onClick.AddListener(this.OnZheKouBtnClick);
            btnTask.onClick.AddListener(this.OnTaskBtnClick);
            btnFuLi.onClick.AddListener(()=> {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi);

                UIMessageData Data = new UIMessageData(WinMsg.ShowFuLi, "1");

                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, Data);
            });

            btnZaiXian.onClick.AddListener(() => {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi);

                UIMessageData Data = new UIMessageData(WinMsg.ShowFuLi, "2");

                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, Data);
            });

            btnZhaoCai.onClick.AddListener(() => {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi);

                UIMessageData Data = new UIMessageData(WinMsg.ShowFuLi, "3");

                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, Data);
            });

            btnCunQian.onClick.AddListener(() => {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi);

                UIMessageData Data = new UIMessageData(WinMsg.ShowFuLi, "4");

                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, Data);
            });
            btnZhouYueKa.onClick.AddListener(() => {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi);

                UIMessageData Data = new UIMessageData(WinMsg.ShowFuLi, "5");

                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, Data);
            });
            // Only this VIP button and the btnKuang button are wired through ActionHelper.Add; the
            // others use onClick.AddListener.
            ETModel.ActionHelper.Add(VipButton.onClick, () =>
            {
                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_Vip);
            });
            btnRank.onClick.AddListener(this.OnRankBtnClick);

            //设置
            btnSetting.onClick.AddListener(this.OnSettingBtnClick);
            //商城
            btnShangCheng.onClick.AddListener(this.onShangChengClick);

            ETModel.ActionHelper.Add(btnKuang.onClick, () => {

                ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                UIManager.Inst.ShowWindow(WinEnum.Win_Kuang);

                Actor_ShowKuangData OpenWin = new Actor_ShowKuangData();
                // After the window is shown, this message is sent to the server through the
                // session without awaiting a reply.
                SessionComponent.Instance.Session.Send(OpenWin);

            });

            //金币监听
            var goldDataListener = DataListenerServer.GetService("UpdateGold");
            DataListenerTools.AddListener(goldDataListener, Msg.UpdateGold, obj => {

                Actor_UpdateUserGold actor = obj as Actor_UpdateUserGold;
                // Totals under 10,000 show as whole numbers, under 100,000,000 in units of 万 (ten
                // thousand), and otherwise in units of 亿 (hundred million), with two decimals. For
                // example, 123456 gives 12.3456, shown as "12.35万", and 250000000 is shown as
                // "2.50亿".
                txtGoldCoin.text = actor.AllGold < 10000 ? actor.AllGold.ToString() : actor.AllGold < 100000000 ? (actor.AllGold / 10000f).ToString("#0.00") + "万" : (actor.AllGold / 100000000f).ToString("#0.00") + "亿";

            });

            //红钻监听
            var RedDiamondDataListener = DataListenerServer.GetService("UpdateRedDiamond");
            DataListenerTools.AddListener(RedDiamondDataListener, Msg.UpdateRedDiamond, obj => {

                Actor_UpdateUserRedDiamond actor = obj as Actor_UpdateUserRedDiamond;
                // Uses the same three-band format as the gold text: 9999 stays "9999" and 56789
                // becomes "5.68万".
                txtRedDiamond.text = actor.AllRedDiamond < 10000 ? actor.AllRedDiamond.ToString() : actor.AllRedDiamond < 100000000 ? (actor.AllRedDiamond / 10000f).ToString("#0.00") + "万" : (actor.AllRedDiamond / 100000000f).ToString("#0.00") + "亿";

            });

            // The handler is async: it awaits a fresh A1001 user-info call, stores the user,
            // updates the texts, then publishes the new totals to the UpdateGold and
            // UpdateRedDiamond services that the listeners above subscribe to.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ReGetUserInfo, async o =>
            {
                //刷新个人信息
                A1001_GetUserInfo_C2G msg = new A1001_GetUserInfo_C2G();
                var userinfo = (A1001_GetUserInfo_G2C)await SessionComponent.Instance.Session.Call(msg);
                UserComponent.Instance.User = userinfo.User;

                // This gold line switches to 万 only at 10,000,000, so 15,000,000 is shown as
                // "1500.00万", and it has no 亿 band.
                txtGoldCoin.text = userinfo.User.Gold < 10000000 ? userinfo.User.Gold.ToString() : (userinfo.User.Gold / 10000f).ToString("#0.00") + "万";
                txtRedDiamond.text = userinfo.User.RedDiamond < 10000 ? userinfo.User.RedDiamond.ToString() : userinfo.User.RedDiamond < 100000000 ? (userinfo.User.RedDiamond / 10000f).ToString("#0.00") + "万" : (userinfo.User.RedDiamond / 100000000f).ToString("#0.00") + "亿";
                txtVip.text = "VIP " + userinfo.User.VIP.ToString();

                //金币
                Actor_UpdateUserGold actorGold = new Actor_UpdateUserGold();
                actorGold.AllGold = userinfo.User.Gold;
                var goldData = DataListenerServer.GetService("UpdateGold");
                // AddData is called before each SetData, here and in Open, every time a value is
                // published to a listener service.
                DataListenerTools.AddData(goldData, Msg.UpdateGold);
                DataListenerTools.SetData(goldData, Msg.UpdateGold, actorGold, true);

                //红钻
                Actor_UpdateUserRedDiamond actorRedDiamond = new Actor_UpdateUserRedDiamond();
                actorRedDiamond.AllRedDiamond = userinfo.User.RedDiamond;
                var dl = DataListenerServer.GetService("UpdateRedDiamond");
                DataListenerTools.AddData(dl, Msg.UpdateRedDiamond);
                DataListenerTools.SetData(dl, Msg.UpdateRedDiamond, actorRedDiamond, true);
            });

            //监听vip信息
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.VipInfoGet, p => {


                // Level 0 or below hides the icon and shows "VIP 0". A positive level shows the
                // text and loads the prefab "Prefabs/VIP/V" plus the level, so level 3 loads
                // "Prefabs/VIP/V3".
                int vipLevel = ChargeComponent.Instance.GetRoleVipLevel();

                if (vipLevel > 0)
                {
                    VipTrans.Find("VipIcon").gameObject.SetActive(true);

                    VipTrans.Find("VipTxt").GetComponent<Text>().text = "VIP " + vipLevel;

                    BResources.AsyncLoad<GameObject>("Prefabs/VIP/V" + vipLevel, (spr) =>
                    {
                        // A failed load leaves the icon with its previous sprite. A loaded prefab
                        // gives its SpriteRenderer's sprite, which is resized to native size.
                        if (spr != null)
                        {
                            VipTrans.Find("VipIcon").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                            VipTrans.Find("VipIcon").GetComponent<Image>().SetNativeSize();
                        }
                    });

                }

                else
                {
                    VipTrans.Find("VipIcon").gameObject.SetActive(false);

                    VipTrans.Find("VipTxt").GetComponent<Text>().text = "VIP 0";
                }
            });

            // Clicking the avatar opens the same settings window as btnSetting, but no click sound
            // is played.
            UserImgBtn.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Setting);

            });

            btnHelp.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Help);
            });


            //弹出商城
            txtGoldCoin.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
            {
                // The gold text's parent object carries the Button, so tapping the gold amount
                // opens the shop.
                UIManager.Inst.ShowWindow(WinEnum.Win_Shop);

            });

            // Tapping the red-diamond amount opens the exchange window through the parent Button
            // in the same way.
            txtRedDiamond.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Exchange);
            });




            // Red-point updates arrive as "key_flag" strings; OnRedPointCtrl parses them.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, OnRedPointCtrl);

            DataListenerTools.AddListener<Actor_GetRank>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Rank, p =>
            {
                foreach(var i in p.Gold)
                {
                    // Only rank entries with Index 1 to 4 are used. Each photo is drawn into the
                    // btnRank child whose name is that index, so Index 2 goes to child "2".
                    if(i.Index>=1 && i.Index <=4)
                    {
                        IEnumeratorTool.StartCoroutine(SetUserHeadImg(btnRank.transform.Find(i.Index.ToString()).GetComponent<Image>(), i.Photo));
                    }
                }
            });


            YiYuanLiBaoButton.onClick.AddListener(()=> {
                UIManager.Inst.ShowWindow(WinEnum.Win_YiYuanLiBao);
            } );
            DataListenerTools.AddListener<Actor_GetUserChargeDetails>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserChargeDetails, p => {
                
                foreach(var i in  p.LifeBuyChargeGoods)
                {
                    // If any lifetime purchase equals the new-user one-yuan charge id, the
                    // button's parent is hidden and the scan stops at the first match.
                    if(i== ChargeComponent.Instance.Newer1YuanChargeId)
                    {
                        YiYuanLiBaoButton.transform.parent.gameObject.SetActive(false);
                        break;
                    }
                }
            });


            QianYuanHongBaoButton.onClick.AddListener(() => {
                UIManager.Inst.ShowWindow(WinEnum.Win_NewUserActivity);
            });
            DataListenerTools.AddListener<Actor_GetNewUserActivity>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivity, p => {

                //这里是一个预判，判断活动是否已经过期，放到lobby里面主动获取
                if(DateTime.Now>=DateTime.Parse(p.ExpiredTime))
                {
                    // DateTime.Parse reads ExpiredTime in the current culture. Once local time
                    // reaches it, the button's parent is hidden; otherwise it is shown again.
                    QianYuanHongBaoButton.transform.parent.gameObject.SetActive(false);
                }else
                {
                    QianYuanHongBaoButton.transform.parent.gameObject.SetActive(true);
                }


            });
        }

        //协程 设置用户头像
        IEnumerator SetUserHeadImg(Image image, string icon)
        {
            // Sprites are cached per URL, so a second request for the same photo skips the
            // download.
            if (!UrlSprites.ContainsKey(icon))
            {
                UnityWebRequest webRequest = UnityWebRequestTexture.GetTexture(icon);
                yield return webRequest.SendWebRequest();

                // On error the image keeps its current sprite and nothing is cached, so a later
                // call tries the download again.
                if (webRequest.isHttpError || webRequest.isNetworkError)
                {
                    Debug.Log(webRequest.error);
                }
                else
                {
                    Texture2D texture = (webRequest.downloadHandler as DownloadHandlerTexture).texture;
                    Sprite bottonSprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                    image.sprite = bottonSprite;
                    // The key is checked again after the yield because another coroutine for the
                    // same URL may have cached it while this one waited; Dictionary.Add throws on
                    // a duplicate key.
                    if(!UrlSprites.ContainsKey(icon))
                    {
                        UrlSprites.Add(icon, bottonSprite);
                    }
                }

                // The request is disposed on both the success and the error path, once the texture
                // has been read.
                webRequest.Dispose();
            }else
            {
                // Cache hit: the sprite is assigned without any network request.
                image.sprite = UrlSprites[icon];
            }
        }

        /// <summary>
        /// Maps each photo URL to the sprite built from it; only the rank-head coroutine reads or
        /// fills it.
        /// </summary>
        Dictionary<string, Sprite> UrlSprites = new Dictionary<string, Sprite>();
        /// <summary>
        /// 红点数据监听
        /// </summary>
        /// <param name="obj"></param>
        void OnRedPointCtrl(object obj)
        {
            // Splits on '_' and acts only when there are exactly two parts. "sign_1" shows the
            // sign tip and "online_0" hides the online tip. Other keys, such as the exchange ones
            // published by Open, fall through the switch, and a non-numeric flag makes int.Parse
            // throw.
            string[] keySplit = obj.ToString().Split('_');
            if(keySplit.Length==2)
            {
                bool ShowOrNot = int.Parse(keySplit[1]) == 1;
                switch (keySplit[0])
                {
                    case "sign":                       
                         // The tip is the TipsNotice sibling found under the button's parent.
                         btnFuLi.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(ShowOrNot);
                        break;
                    case "online":
                        btnZaiXian.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(ShowOrNot);
                        break;
                }
            }
        }

        //商城按钮    
        void onShangChengClick()
        {
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
            UIManager.Inst.ShowWindow(WinEnum.Win_Shop);

        }

        void OnSettingBtnClick()
        {
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
            UIManager.Inst.ShowWindow(WinEnum.Win_Setting);

        }

        private void OnRankBtnClick()
        {
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
            UIManager.Inst.ShowWindow(WinEnum.Win_Rank);
        }

        /// <summary>
        /// 任务点击
        /// </summary>
        private void OnTaskBtnClick()
        {
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
            UIManager.Inst.ShowWindow(WinEnum.Win_Task);
        }
        private void OnZheKouBtnClick()
        {
            // Until the charge model has loaded, a tip is shown and the method returns without a
            // click sound.
            if (ChargeComponent.Instance.GameChargeModel == null)
            {
                FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                return;
            }
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
            UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore);
        }
        private void OnShouChongBtnClick()
        {
            if (ChargeComponent.Instance.GameChargeModel == null)
            {
                FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                return;
            }

            // Here the window opens before the sound plays; the order is the reverse of most other
            // handlers.
            UIManager.Inst.ShowWindow(WinEnum.Win_FirstCharge);
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
        }
        private void OnMailBtnClick()
        {
            UIManager.Inst.ShowWindow(WinEnum.Win_Email);
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
        }

        /// <summary>
        /// async void: everything after the await runs only once the server answers, after
        /// base.Open has already returned control.
        /// </summary>
        public override async void Open()
        {
            base.Open();

            //刷新个人信息
            A1001_GetUserInfo_C2G msg = new A1001_GetUserInfo_C2G();
            // Stored in UserComponent before any branch below reads UserComponent.Instance.User.
            var userinfo = (A1001_GetUserInfo_G2C)await SessionComponent.Instance.Session.Call(msg);
            UserComponent.Instance.User = userinfo.User;

            //记录账号创建时间
            if (PlayerPrefs.HasKey(""+userinfo.User.UserId + "_CreateTime"))
            {
                var localCreateTime = DateTime.Parse(PlayerPrefs.GetString("" + userinfo.User.UserId + "_CreateTime"));
                var days = DateTime.Parse(userinfo.User.ServerTime).Subtract( localCreateTime.Date ).Days;
                if (days == 1)
                {
                    try
                    {
                        // Any exception from the native call is caught and ignored, so Open
                        // continues.
                        LoginHelper.CallJavaFunc("onNextDays");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (userinfo.User.IsTodayUser)
            {
                PlayerPrefs.SetString("" + userinfo.User.UserId + "_CreateTime", userinfo.User.ServerTime);
            }

            // Publishes three red-point keys. The exchangegold and exchange keys are 1 at 2500 or
            // more, and exchangehb is 1 only at 20000 or more. For example, 5000 gives
            // exchangegold_1, exchangehb_0 and exchange_1, while 1000 gives all three ending in
            // _0.
            if(userinfo.User.RedDiamond >=2500)
            {
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchangegold_1",true);
                if(userinfo.User.RedDiamond >= 20000)
                {
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchangehb_1", true);
                }else
                {
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchangehb_0", true);
                }
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchange_1", true);
            }else
            {
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchangegold_0", true);
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchangehb_0", true);
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "exchange_0", true);
            }

            //是否显示boss
            string bossShow = PlayerPrefs.GetString("ShowBossSet_" + userinfo.User.UserId.ToString());
            // With no saved value, the default is true. "1" gives true, and any other value,
            // including text that fails to parse (which leaves 0), gives false.
            if (!string.IsNullOrEmpty(bossShow))
            {
                int intBossShow = 0;
                int.TryParse(bossShow, out intBossShow);
                UserComponent.Instance.IsShowBoss = intBossShow == 1;
            }
            else
            {
                UserComponent.Instance.IsShowBoss = true;
            }


            // Both amounts use the same three bands as the listeners: under 10,000 raw, then 万,
            // then 亿.
            txtRedDiamond.text = userinfo.User.RedDiamond < 10000 ? userinfo.User.RedDiamond.ToString() : userinfo.User.RedDiamond < 100000000 ? (userinfo.User.RedDiamond / 10000f).ToString("#0.00") + "万" : (userinfo.User.RedDiamond / 100000000f).ToString("#0.00") + "亿";
            txtGoldCoin.text = userinfo.User.Gold < 10000 ? userinfo.User.Gold.ToString() : userinfo.User.Gold < 100000000 ? (userinfo.User.Gold / 10000f).ToString("#0.00") + "万" : (userinfo.User.Gold / 100000000f).ToString("#0.00") + "亿";
            txtVip.text = "VIP " + userinfo.User.VIP.ToString();
            txtNickName.text = userinfo.User.NickName;
            //设置头像
            if (!string.IsNullOrEmpty(UserComponent.Instance.User.Icon))
            {
                // Uses the uncached overload and draws into UserImg; an empty icon URL leaves the
                // current avatar.
                IEnumeratorTool.StartCoroutine(SetUserHeadImg(UserComponent.Instance.User.Icon));
            }

            ETModel.SoundComponent.Instance.PlayMusic("Prefabs/Audio/lobbybgm", 0, 0.3f, true, false);


            //网络掉线重连
            if (UserComponent.Instance.IsDropOnline)
            {
                // After a dropped connection the lobby map info is requested again. The flag is
                // cleared right after, so later opens skip this.
                MapHelper.GetLobbyMapInfo().Coroutine();
            }

            UserComponent.Instance.IsDropOnline = false;

            //如果没看过新手引导，登录任何游戏都显示第一步新手引导
            if (!NoviceComponent.Instance.HasFirstNovieStep())
            {
                // The first novice step takes priority. Otherwise at most one queued popup is
                // opened per Open, and only when the queue is empty does the daily-limit gift
                // action run.
                NoviceComponent.Instance.ShowNoviceStep(1);
            }else
            {
                if (NoviceComponent.Instance.FirPoputUpQueue.Count > 0)
                    UIManager.Inst.ShowWindow(NoviceComponent.Instance.FirPoputUpQueue.Dequeue());
                else
                {
                    ChargeComponent.Instance.DayLimitGiftAction();
                }
            }

            UserComponent.Instance.IsGameStart = true;


            // Requests the new-user activity state that the GetNewUserActivity listener from Init
            // uses to show or hide QianYuanHongBaoButton.
            SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivity());
        }


        /// <summary>
        /// Downloads on every call with no cache and always targets UserImg; on error the avatar is
        /// left unchanged and the error is logged.
        /// </summary>
        IEnumerator SetUserHeadImg(string icon)
        {

            UnityWebRequest webRequest = UnityWebRequestTexture.GetTexture(icon);



            yield return webRequest.SendWebRequest();

            if (webRequest.isHttpError || webRequest.isNetworkError)
            {
                Debug.Log(webRequest.error);
            }
            else
            {
                Texture2D texture = (webRequest.downloadHandler as DownloadHandlerTexture).texture;
                Sprite bottonSprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                UserImg.sprite = bottonSprite;


            }

            // Disposed after either branch, once the texture has been turned into a sprite.
            webRequest.Dispose();
            
        }


        #region 全服发言

        #region 全服发言


        /// <summary>
        /// Clones the template text, starts it at local x 540, and tweens it linearly for 10
        /// seconds to minus the text's pixel width. On completion it hides the banner, clears
        /// IsInShow, starts the next queued message and destroys the clone half a second later. Any
        /// exception thrown while setting up is caught and ignored.
        /// </summary>
        private void ShowGlobalMessage(string msg)
        {
            try
            {
                IsInShow = true;
                GlobalMsgTrans.gameObject.SetActive(true);           
                // The clone is created under the template's parent, so it inherits the banner's
                // layout.
                GameObject copyGo = GameObject.Instantiate(GlobalMessageText.gameObject,GlobalMessageText.parent);
                copyGo.GetComponent<Text>().text = msg;
                copyGo.transform.SetParent(GlobalMessageText.parent);
                copyGo.transform.localScale = Vector3.one;
                copyGo.transform.localPosition = new Vector3(540, 0, 0);
                // For a message whose glyph advances sum to 300, the end x is -300, so the text
                // travels 840 units.
                Vector3 endPos = new Vector3(0 - CalculateLengthOfText(msg, copyGo.GetComponent<Text>()), 0, 0);
                copyGo.transform.DOLocalMove(endPos, 10).SetEase(Ease.Linear).OnComplete(() => {
                    GlobalMsgTrans.gameObject.SetActive(false);
                    IsInShow = false;
                    // The next message is started after IsInShow is cleared, and it sets the flag
                    // back to true and shows the banner again.
                    if (GlobalMessageQueue.Count > 0)
                    {
                        ShowGlobalMessage(GlobalMessageQueue.Dequeue());
                    }
                    GameObject.Destroy(copyGo, 0.5f);
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the message's width in pixels as the sum of each character's advance at the
        /// Text's font size. For example, advances of 10 and 12 give 22.
        /// </summary>
        int CalculateLengthOfText(string message,Text tex)
        {
            int totalLength = 0;


            Font myFont = tex.font;
            // Glyphs must be requested into the font texture first, or GetCharacterInfo cannot
            // return their metrics.
            myFont.RequestCharactersInTexture(message, tex.fontSize, tex.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();

            char[] arr = message.ToCharArray();

            foreach (char c in arr)
            {
                // For a character the font cannot provide, the out value may not be filled in and
                // its advance adds nothing useful.
                myFont.GetCharacterInfo(c, out characterInfo, tex.fontSize);

                totalLength += characterInfo.advance;
            }

            return totalLength;
        }
        #endregion


        #endregion
    }
}
