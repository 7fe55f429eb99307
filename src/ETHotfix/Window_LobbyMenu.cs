/*
 * Builds the lobby menu. Most buttons open another window, and the customer-service button opens a
 * popup whose text depends on VIP level. The JinBi and HongBao buttons start a map: each one sends
 * a map-refresh request, records the map id and navigates the main screen to the map view. A
 * RedPoint listener toggles the "TipsNotice" badge under the exchange, mail and task buttons. The
 * exchange button hides its own badge by feeding that same handler the payload "exchange_0".
 */
using System;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under Win_LobbyMenu with its prefab path. Each TransformPath attribute
    /// below names the child path that the button field maps to.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_LobbyMenu, "Windows/UFlux/Lobby/Window_LobbyMenu")]
    public class Window_LobbyMenu : AWindow
    {
        [TransformPath("TaskButton")] private Button btnTask;

        [TransformPath("ActivityButton")] private Button btnActivity;

        [TransformPath("ShopButton")] private Button btnShop;

        [TransformPath("MailButton")] private Button btnMail;

        [TransformPath("ExchangeButton")] private Button btnExchange;

        [TransformPath("JinBiButton")] private Button btnJinBi;

        [TransformPath("HongBaoButton")] private Button btnHongBao;
        
        [TransformPath("ChuangGuanButton")] private Button btnChuangGuan;

        [TransformPath("KeFuBtn")] private Button KeFuBtn;
        
        private bool IsBoss;
        
        public Window_LobbyMenu(string path) : base(path)
        {
        }

        public override async void Init()
        {
            base.Init();
            
            // Registers the HongBao button's "ExchangeImg" child as the object for novice step 3,
            // so that child must exist under the button.
            NoviceComponent.Instance.SetStepGameObjectAndAction(3,btnHongBao.transform.Find("ExchangeImg").gameObject);

            btnTask.onClick.AddListener(() => { UIManager.Inst.ShowWindow(WinEnum.Win_Task, true); });
            
            btnActivity.onClick.AddListener(() => { UIManager.Inst.ShowWindow(WinEnum.Win_Notice, true); });

            btnShop.onClick.AddListener(() => { UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true); });

            btnMail.onClick.AddListener(() => { UIManager.Inst.ShowWindow(WinEnum.Win_Email, true); });

            btnExchange.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Exchange, true);
                // Reusing the red-point handler with flag 0 hides the exchange badge as soon as
                // the exchange window is opened.
                OnRedPointCtrl("exchange_0");
            });

            btnJinBi.onClick.AddListener(OnJinBiClick);

            btnHongBao.onClick.AddListener(onHongBaoClick);
            
            btnChuangGuan.onClick.AddListener(onChuangGuanClick);

            KeFuBtn.onClick.AddListener(() =>
            {
                // The popup is shown on the top layer before the message carrying its text is sent
                // to it.
                UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                UIMessageData data = null;
                // VIP levels up to and including 7 get the general contact text; level 8 and above
                // get the VIP contact text.
                if (UserComponent.Instance.User.VIP <= 7)
                {
                    data = new UIMessageData(WinMsg.CustomMessage, "如有疑问请联系客服\n<color=red>QQ：10000001或10000002</color>\n工作时间：周一至周五10:00-17:30\n非工作时间可留言咨询。");
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, data);
                }
                else
                {
                    data = new UIMessageData(WinMsg.CustomMessage, "尊贵的VIP用户, 您的VIP专属客服：\n<color=red>微信号：support_example</color>\n工作时间：周一至周五10:00-17:30\n非工作时间可留言咨询。");
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, data);
                }
            });
            
            // RedPoint payloads arrive as objects and are read through ToString by OnRedPointCtrl.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer,
                Msg.RedPoint, OnRedPointCtrl);
        }

        /// <summary>
        /// Expects "name_flag", e.g. "mail_1" splits into ["mail","1"] and shows the mail badge,
        /// while "mail_0" or any other number hides it. Payloads without exactly one underscore are
        /// ignored, and so are unknown names. "online" and "sign" are accepted but change nothing.
        /// A non-numeric flag makes int.Parse throw.
        /// </summary>
        private void OnRedPointCtrl(object obj)
        {
            var data = obj.ToString().Split('_');
            if (data.Length == 2)
            {
                var isShow = int.Parse(data[1]) == 1;
                switch (data[0])
                {
                    case "exchange":
                        btnExchange.transform.Find("TipsNotice").gameObject.SetActive(isShow);
                        break;
                    case "mail":
                        btnMail.transform.Find("TipsNotice").gameObject.SetActive(isShow);
                        break;
                    case "online":
                        break;
                    case "task":
                        btnTask.transform.Find("TipsNotice").gameObject.SetActive(isShow);
                        break;
                    case "sign":
                        break;
                }
            }
        }

        private void onChuangGuanClick()
        {
            FlyingComponent.Instance.ShowTips("敬请期待");
        }

        /// <summary>
        /// Does nothing until the game has started; otherwise it requests map type 2, stores 2 as
        /// the current map id and begins navigation to the Map screen.
        /// </summary>
        private void onHongBaoClick()
        {
            if (!UserComponent.Instance.IsGameStart)
            {
                return;
            }

            SessionComponent.Instance.Session.Send(new Actor_StartMapRefresh() { MapType = 2 });
            MapHelper.CurrentMapId = 2;
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);

            // Any exception from the native call is dropped, so the handler still completes after
            // navigation has begun.
            try
            {
                LoginHelper.CallJavaFunc("onStarGame");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same flow as the HongBao button but with map type and id 1, and without the native call.
        /// </summary>
        private void OnJinBiClick()
        {
            if (!UserComponent.Instance.IsGameStart)
            {
                return;
            }

            SessionComponent.Instance.Session.Send(new Actor_StartMapRefresh() { MapType = 1 });
            MapHelper.CurrentMapId = 1;
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);
        }

        public override async void Open()
        {
            base.Open();
        }
    }
}
