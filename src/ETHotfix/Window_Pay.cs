/*
 * Drives the purchase flow for one charge item. A UI message fills Data and the product labels.
 * The buy button sends an order request using the pay type of the checked toggle. The server's
 * order reply then opens a web URL, calls into the Android side, or on iOS starts polling. Polling
 * is a coroutine that sends an order query each second while IsInGetChargeState is true;
 * OnQueryChargeOrder ends it by clearing that flag and setting LastChargeState. The pending order
 * id is kept in PlayerPrefs under a per-user key, and is read again on return from background to
 * resume polling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETModel;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
[UIAttribute((int) WinEnum.Win_Pay, "Windows/UFlux/Pay/Window_Pay")]
    public class Window_Pay : AWindow
    {
        #region UI
        [TransformPath("Head/btnClose")] private Button CloseBtn;
        [TransformPath("Body/ProductName")] private Text ProduceTitle;
        [TransformPath("Body/RMB")] private Text ProducePrice;
        [TransformPath("Body/ProductGood")] private Text ProduceInfo;
        [TransformPath("Body/PayList/1")] private Toggle AlipayH5Toggle;
        [TransformPath("Body/PayList/2")] private Toggle AlipayToggle;
        [TransformPath("Body/PayList/3")] private Toggle WechatToggle;
        [TransformPath("Footer/BuyBtn")] private Button BuyButton;
        
        [TransformPath("PayLoad")] private Transform PayLoadTrans;
        #endregion
        
        /// <summary>
        /// The charge item being bought, set by ShowInfo or ShowDiscountInfo and read when building
        /// an order and reporting payment events; the buy button refuses to send while it is null.
        /// </summary>
        ChargeModel.Charge Data = null;
        /// <summary>
        /// True while a query coroutine should keep polling; the loop checks it each second and a
        /// query reply clears it.
        /// </summary>
        private bool IsInGetChargeState;
        /// <summary>
        /// Result of the last query reply, read by the coroutine after polling stops to choose
        /// between the failure tip and the success path; only a reply with Error 0 and Result true
        /// sets it.
        /// </summary>
        private bool LastChargeState;
        /// <summary>
        /// Stamped on entering background and compared on return to decide whether the session
        /// counts as lost.
        /// </summary>
        private DateTime EnterBackGroundTime;
        public Window_Pay(string path) : base(path)
        { }

        public override void Init()
        {
            base.Init();
            CloseBtn.onClick.AddListener(() =>
            {
                Close();
            });
            // Handles the server's reply to a new order. On success the order id is stored first
            // so later queries can find it, then the branch is chosen by the echoed PayType; on
            // error the loading overlay is hidden and the server message is shown.
            DataListenerTools.AddListener<Actor_PayNewOrder>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PayNewOrder, (p) =>
            {
                if (p.Error == 0)
                {
                    PlayerPrefs.SetString("LastChargeOrderId_" + UserComponent.Instance.User.UserId, p.OrderId);
                    if (p.PayType == "H5Alipay")
                    {
                        Application.OpenURL(p.PayUrl);
                    }else
                    if (p.PayType == "Alipay")
                    {
                        Log.Info("收到支付宝原生支付回调：" + p.PayType);
                        try
                        {
                            // The event report is wrapped so that a failure there does not stop
                            // the Alipay call below it.
                            LoginHelper.CallJavaFunc("setPayEventRequest", new object[] { p.OrderId, Data.name, "alipay", "CNY", Data.price.ToString(), Data.gold.ToString() });
                        }
                        catch (Exception e)
                        {
                            
                        }

                        LoginHelper.CallJavaFunc("Alipay", new object[] { p.PayUrl });
                    }else
                    if (p.PayType == "H5Wechat")
                    {
                        try
                        {
                            LoginHelper.CallJavaFunc("setPayEventRequest", new object[] { p.OrderId, Data.name, "wechat", "CNY", Data.price.ToString(), Data.gold.ToString() });
                        }
                        catch (Exception e)
                        {

                        }
                        Log.Info("收到微信原生支付回调："+p.PayUrl);
                        try
                        {
                            // For WeChat the PayUrl field carries a JSON object whose fields map
                            // onto WechatPay, and they go to the current activity's WechatPay
                            // method with timestamp as a string. Any exception here, such as bad
                            // JSON or a missing method, hides the overlay and shows a tip that
                            // this client cannot pay by WeChat.
                            WechatPay payData = JsonMapper.ToObject<WechatPay>(p.PayUrl);
                            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                            {
                                jo.Call("WechatPay",new object[]{payData.appid,payData.partnerid,payData.prepayid,payData.noncestr,payData.package,payData.timestamp.ToString(),payData.sign});
                            }
                        }
                        catch (Exception e)
                        {
                            PayLoadTrans.gameObject.SetActive(false);
                            FlyingComponent.Instance.ShowTips("当前客户端版本无法支持微信支付，请联系客服");
                            
                        }
                    }else if (p.PayType == "IOS")
                    {
                        // The IOS pay type starts polling at once with the id just stored, rather
                        // than waiting for a return from background.
                        if (PlayerPrefs.HasKey("LastChargeOrderId_" + UserComponent.Instance.User.UserId))
                        {
                            string orderid=PlayerPrefs.GetString("LastChargeOrderId_" + UserComponent.Instance.User.UserId);
                            IsInGetChargeState = true;
                            IEnumeratorTool.StartCoroutine(QueryChargeOrderIEnumerator(orderid));
                        }
                    }
                }
                else
                {
                    PayLoadTrans.gameObject.SetActive(false);
                    FlyingComponent.Instance.ShowTips(p.Message);
                }
            });
            
            // Sends one order request for the first checked toggle, tested in the order web
            // Alipay, native Alipay, WeChat; if none is on, nothing is sent. Each path shows the
            // loading overlay until a reply hides it or the window closes.
            BuyButton.onClick.AddListener(() =>
            {
                if (Data == null)
                {
                    FlyingComponent.Instance.ShowTips("数据错误！");
                    return;
                }

                if (AlipayH5Toggle.isOn)
                {
                    PayLoadTrans.gameObject.SetActive(true);
                    Actor_PayNewOrder req = new Actor_PayNewOrder();
                    req.GoodId = Data.Id;
                    req.PayType = "H5Alipay";
                    req.Channel = LoginHelper.GetChannelId().ToString();
                    SessionComponent.Instance.Session.Send(req);
                }
                else
                if (AlipayToggle.isOn)
                {
                    PayLoadTrans.gameObject.SetActive(true);
                    Actor_PayNewOrder req = new Actor_PayNewOrder();
                    req.GoodId = Data.Id;
                    req.PayType = "Alipay";
                    req.Channel = LoginHelper.GetChannelId().ToString();
                    SessionComponent.Instance.Session.Send(req);
                }
                else
                if (WechatToggle.isOn)
                {
                    PayLoadTrans.gameObject.SetActive(true);
                    Actor_PayNewOrder req = new Actor_PayNewOrder();
                    req.GoodId = Data.Id;
                    req.PayType = "H5Wechat";
                    req.Channel = LoginHelper.GetChannelId().ToString();
                    SessionComponent.Instance.Session.Send(req);
                }
            });
            
            // Background enter and exit events feed the timeout check and the resumed order query
            // below.
            Single<SdkMgr>.Ins.GameSdkMgr.OnEnterBackGround += OnEnterBackGroundHotFix;
            Single<SdkMgr>.Ins.GameSdkMgr.OnExitBackGround += OnExitBackGroundHotFix;
            Single<SdkMgr>.Ins.GameSdkMgr.OnAliPayCallback += OnAliPayCallbackHotFix;

            DataListenerTools.AddListener<Actor_QueryChargeOrder>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.QueryChargeOrder, OnQueryChargeOrder);
        }

        void OnAliPayCallbackHotFix(string obj)
        {
            Debug.Log("收到支付宝支付回调");
        }

        /// <summary>
        /// Reply to an order query. Only Error 0 with Result true counts as success: it clears the
        /// stored id, stops polling, marks success, asks the server for fresh charge, gift, box,
        /// card and cannon data, reloads the bag, and closes three gift windows and this one. Error
        /// 0 with Result false changes nothing, so the coroutine keeps polling. A non-zero error
        /// stops polling as a failure.
        /// </summary>
        private void OnQueryChargeOrder(Actor_QueryChargeOrder obj)
        {
            if (obj.Error == 0)
            {
                if (obj.Result)
                {
                    PlayerPrefs.DeleteKey("LastChargeOrderId_" + UserComponent.Instance.User.UserId);
                    IsInGetChargeState = false;
                    LastChargeState = true;
                    if (obj.Gold > 0)
                    {
                        FlyingComponent.Instance.ShowTips("充值成功！获得" + obj.Gold + "金币");
                    }
                    else
                    {
                        FlyingComponent.Instance.ShowTips("充值成功！");
                    }

                    // The user's today-user flag goes into the success event as new or unnew.
                    string isnew = UserComponent.Instance.User.IsTodayUser ? "new" : "unnew";
                    LoginHelper.CallJavaFunc("setPayEventSuccess", new object[]{obj.OrderId, "alipay", "CNY", Data.price.ToString(), isnew});
                    SessionComponent.Instance.Session.Send(new Actor_GetUserChargeDetails());
                    
                    SessionComponent.Instance.Session.Send(new Actor_GetUserFirstCharge());
                    SessionComponent.Instance.Session.Send(new Actor_GetUserZhaoCaiInfo());
                    SessionComponent.Instance.Session.Send(new Actor_GetUserCunQianBoxInfo());
                    SessionComponent.Instance.Session.Send(new Actor_GetUserCardInfo());
                    BagComponent.Instance.GetBagInfos();
                    UIManager.Inst.CloseWindow(WinEnum.Win_PaoBeiLevelUp, true);
                    UIManager.Inst.CloseWindow(WinEnum.Win_YiYuanLiBao,true);
                    UIManager.Inst.CloseWindow(WinEnum.Win_DayLimitGift,true);
                    SessionComponent.Instance.Session.Send(new Actor_GetCannonMultipleInfo());
                    Close();
                }
            }
            else
            {
                IsInGetChargeState = false;
                LastChargeState = false;
            }
        }

        void OnExitBackGroundHotFix()
        {
            // Example: leaving at 10:00:00 and returning at 10:00:45 gives 45 seconds, which is at
            // least 40, so the window closes and the offline popup shows even if the session is
            // still alive.
            if ((DateTime.Now - EnterBackGroundTime).TotalSeconds >= 40f || SessionComponent.Instance.Session.IsDisposed)
            {
                Debug.Log("已掉线，弹窗");
                Close();
                UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                UIMessageData reloginmsg = new UIMessageData(WinMsg.OffLineInfo, "");
                UIManager.Inst.SendMessage(WinEnum.Win_Popout, reloginmsg);
                return;
            }
            //查询订单状态
            if (PlayerPrefs.HasKey("LastChargeOrderId_" + UserComponent.Instance.User.UserId))
            {
                string orderid=PlayerPrefs.GetString("LastChargeOrderId_" + UserComponent.Instance.User.UserId);
                IsInGetChargeState = true;
                IEnumeratorTool.StartCoroutine(QueryChargeOrderIEnumerator(orderid));
            }
        }
        
        /// <summary>
        /// Sends one query per second until a reply clears IsInGetChargeState or the attempt limit
        /// is hit. A reply that arrives during the wait is seen by the loop only at its next check.
        /// After the loop, LastChargeState decides the outcome: false shows a failure tip, hides
        /// the overlay and closes. True flags a user-info refresh, drops the stored id and closes.
        /// </summary>
        IEnumerator QueryChargeOrderIEnumerator(string orderid)
        {
            int count = 0;
            // Example: on iPhone the loop runs at most 20 times, about 20 seconds of waiting; on
            // any other platform it runs at most 5.
            int maxcount= UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer ? 20 : 5;
            while (IsInGetChargeState && count < maxcount)
            {
                Actor_QueryChargeOrder msg = new Actor_QueryChargeOrder()
                {
                    OrderId = orderid,
                };
                SessionComponent.Instance.Session.Send(msg);
                yield return new WaitForSeconds(1);
                ++count;
            }

            if (!LastChargeState)
            {
                FlyingComponent.Instance.ShowTips("充值数据获取失败或已被取消");
                PayLoadTrans.gameObject.SetActive(false);
                Close();
            }
            else
            {
                // Registers the ReGetUserInfo entry on the custom listener server and sets it to
                // true, so listeners of that key fetch user info again.
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ReGetUserInfo);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ReGetUserInfo, "", true);
                PlayerPrefs.DeleteKey("LastChargeOrderId_" + UserComponent.Instance.User.UserId);
                Close();
            }
        }
        
        void OnEnterBackGroundHotFix()
        {
            EnterBackGroundTime = DateTime.Now;
        }
        
        
        /// <summary>
        /// Loads the item from the message. On iPhone the visible panels are hidden and an IOS
        /// order is sent at once with only the overlay shown, so no pay method is picked. Elsewhere
        /// the panels are shown and labels are filled from Data, with the price in yuan and the
        /// detail line empty when gold is zero. Native Alipay is preselected.
        /// </summary>
        [UIMessageAttribute((int) WinMsg.ShowPayInfo)]
        public void ShowInfo(UIMessageData data)
        {
            Data = data.GetData<ChargeModel.Charge>();
            if (data != null)
            {
                if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    Transform.Find("Image").gameObject.SetActive(false);
                    Transform.Find("bg").gameObject.SetActive(false);
                    Transform.Find("Head").gameObject.SetActive(false);
                    Transform.Find("Body").gameObject.SetActive(false);
                    Transform.Find("Footer").gameObject.SetActive(false);
                    Actor_PayNewOrder req = new Actor_PayNewOrder();
                    req.GoodId = Data.Id;
                    req.PayType = "IOS";
                    SessionComponent.Instance.Session.Send(req);
                    PayLoadTrans.gameObject.SetActive(true);
                    return;
                }
                Transform.Find("Image").gameObject.SetActive(true);
                Transform.Find("bg").gameObject.SetActive(true);
                Transform.Find("Head").gameObject.SetActive(true);
                Transform.Find("Body").gameObject.SetActive(true);
                Transform.Find("Footer").gameObject.SetActive(true);
                ProduceTitle.text = Data.name;
                ProducePrice.text = Data.price + "元";
                ProduceInfo.text = Data.gold > 0 ? "商品详情：" + Data.gold + "金币" : "";
                AlipayToggle.isOn = true;
            }
        }
        
        /// <summary>
        /// Expects a string of the form goodId|price; for example 12|6 loads good 12 and shows 6
        /// yuan instead of the item's own price. Any other number of parts returns with nothing
        /// changed, and a non-numeric id makes int.Parse throw. Web Alipay is preselected here.
        /// </summary>
        [UIMessageAttribute((int) WinMsg.ShowDiscountInfo)]
        public void ShowDiscountInfo(UIMessageData data)
        {
            var slipt= data.GetData<string>().Split('|');
            if (slipt.Length != 2)
            {
                return;
            }
            Data = ChargeComponent.Instance.GetChargeByGoodId(int.Parse(slipt[0]));
            if (data != null)
            {
            ProduceTitle.text = Data.name;
            ProducePrice.text = slipt[1] + "元";
            ProduceInfo.text = Data.gold > 0 ? "商品详情：" + Data.gold + "金币" : "";
            AlipayH5Toggle.isOn = true;
            }
        }

        /// <summary>
        /// Each opening hides the overlay and forgets any stored order id, so an order left from an
        /// earlier opening is no longer queried on return from background.
        /// </summary>
        public override void Open()
        {
            base.Open();
            PayLoadTrans.gameObject.SetActive(false);
            PlayerPrefs.DeleteKey("LastChargeOrderId_" + UserComponent.Instance.User.UserId);
        }

        /// <summary>
        /// Shape of the JSON in a WeChat order reply's PayUrl; the field names must match its keys
        /// for JsonMapper to fill them.
        /// </summary>
        public class WechatPay
    {
        public string appid;
        public string noncestr;
        public string package;
        public string partnerid;
        public string sign;
        public string prepayid;
        public long timestamp;
    }
    
}
}
