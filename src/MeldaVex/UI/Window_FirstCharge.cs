/*
 * Runs the first-charge window, which has two tabs. The charge tab lists per-day rewards for the
 * selected price tier. The login tab shows login-count and total-charge progress toward one
 * reward. Open and CustomMessage send Actor_GetUserFirstCharge, and the reply handler stores the
 * result in userChargeAndLoginData. That handler then redraws whichever tab is active. Reward
 * replies change the cached state and trigger a redraw. ShowFirstCharge picks the rows, and the
 * LoopListView2 builds each visible row through OnGetItemByIndex.
 */
using BDFramework.UFlux;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ETHotfix;
using TMPro;
using BDFramework.DataListener;
using SuperScrollView;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using Game;
using System.Linq;
using UnityEngine.Events;
using BDFramework.UI;

namespace MeldaVex.UI
{
    [UI((int)WinEnum.Win_FirstCharge, "Windows/UFlux/FirstCharge/Window_FirstCharge")]
    public class Window_FirstCharge : AWindow
    {
        [TransformPath("First/ScrollView")]
        public LoopListView2 loopListView2;
        [TransformPath("BtnClose")]
        public Button BtnClose;
        [TransformPath("TypeChange/1")]
        private Toggle ChargeToggle;
        [TransformPath("TypeChange/2")]
        private Toggle LoginToggle;
        [TransformPath("First")]
        private Transform ChargeTrans;
        [TransformPath("Login")]
        private Transform LoginTrans;
        /// <summary>
        /// The list view can be initialised only once; after that, ShowFirstCharge changes the item
        /// count instead.
        /// </summary>
        bool _isLoopListViewInit = false;
        /// <summary>
        /// Holds the last server reply; it stays null until the first reply arrives, and both Show
        /// methods return early while it is null.
        /// </summary>
        Actor_GetUserFirstCharge userChargeAndLoginData;
        List<FirstChargeActConfig> ShowData = null;
        /// <summary>
        /// A local copy of the per-tier, per-day claim flags, so a successful claim can be marked
        /// without fetching the data again.
        /// </summary>
        List<UserFirstChargeState> UserFirstChargeStateList = null;
        /// <summary>
        /// Tier number from 1 to 4 for the selected BtnCharge toggle; it keeps its last value when
        /// no toggle is on.
        /// </summary>
        int currentIndex = 1;
        public Window_FirstCharge(string path) : base(path)
        {
        }

        public Window_FirstCharge(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            // The window closes first. Only when the lobby view is current does it show the next
            // queued window, one per close, so the queue is worked through one popup at a time.
            BtnClose.onClick.AddListener(() =>
            {
                Close();
                if (ScreenViewManager.Inst.MainLayer.CheckCurrentView((Enum)Game.ScreenViewEnum.Lobby))
                {
                    if (NoviceComponent.Instance.FirPoputUpQueue.Count > 0)
                    {
                        var nexWinEnum = NoviceComponent.Instance.FirPoputUpQueue.Dequeue();
                        UIManager.Inst.ShowWindow(nexWinEnum, true);
                    }
                }
            });

            // The login toggle alone drives both panels: on shows the login panel and off shows
            // the charge panel, each redrawn from the cached data.
            LoginToggle.onValueChanged.AddListener((b) => {
                if (b)
                {
                    LoginTrans.gameObject.SetActive(true);
                    ChargeTrans.gameObject.SetActive(false);
                    ShowLoginReward();
                }
                else
                {
                    LoginTrans.gameObject.SetActive(false);
                    ChargeTrans.gameObject.SetActive(true);
                    ShowFirstCharge();
                }
            });

            // The data reply copies RerwardStates into a fresh list, so replies never accumulate
            // entries, and then redraws the active tab.
            ETHotfix.DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetUserFirstCharge>(ETHotfix.Msg.UserFirstCharge, (p) =>
            {
                userChargeAndLoginData = p;
                UserFirstChargeStateList = new List<UserFirstChargeState>();
                foreach (var state in p.RerwardStates)
                {
                    UserFirstChargeStateList.Add(state);
                } 
                if (LoginToggle.isOn)
                    ShowLoginReward();
                else
                    ShowFirstCharge();
            });

            // On success the matching Index/Day state is marked as got, or added if the server
            // never listed it. The charge tab is then redrawn so the row switches to its claimed
            // button.
            ETHotfix.DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetUserFirstChargeReward>(ETHotfix.Msg.UserFirstChargeReward, (p) =>
            {
                if (p.Error == 0)
                { 
                    ETHotfix.ItemGetComponent.Instance.ShowItemGet((int)p.Gold, (int)p.RedDiamond, 0, p.Items);
                    var state = UserFirstChargeStateList.Find(s => s.Index == p.Index && s.Day == p.Day);
                    if (state == null)
                    {
                        UserFirstChargeStateList.Add( new UserFirstChargeState { Index = p.Index, Day = p.Day, IsGet=true });
                    }
                    else
                    {
                        state.IsGet = true;
                    }
                    ShowFirstCharge();
                }
                else
                {
                    ETHotfix.FlyingComponent.Instance.ShowTips(p.Message);
                }
            });

            // On success the claim flag is set locally so the login panel shows the claimed state,
            // and cannon multiple info is requested again.
            ETHotfix.DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetLoginReward>(ETHotfix.Msg.LoginReward, (p) =>
            {
                if (p.Error == 0)
                {
                    FlyingComponent.Instance.ShowTips("你已成功解锁10~5000伤害的炮倍！");
                    userChargeAndLoginData.UserLoginRewardGetState = true;
                    ShowLoginReward();
                    SessionComponent.Instance.Session.Send(new Actor_GetCannonMultipleInfo());
                }
                else
                {
                    ETHotfix.FlyingComponent.Instance.ShowTips(p.Message);
                }
            });

            LoginTrans.Find("BtnCharge").GetComponent<Button>().onClick.AddListener(() => {
                UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true, UILayer.Top);
            });

            LoginTrans.Find("BtnGet").GetComponent<Button>().onClick.AddListener(() => {
                SessionComponent.Instance.Session.Send(new Actor_GetLoginReward() );
            });
            // The tier toggles redraw only on the true edge, so switching tiers causes one redraw
            // and not a second one from the toggle turning off.
            for (int i=1; i <= 4; i++)
            {
                ChargeTrans.Find("BtnCharge/"+ i).GetComponent<Toggle>().onValueChanged.AddListener((b) => {
                    if (b)
                    { 
                        ShowFirstCharge(); 
                    }
                });
            }
        }

        private void ShowLoginReward()
        {
            if (userChargeAndLoginData == null)
                return;

            // Both progress labels are capped for display, so 15 logins shows "12 / 12". Values
            // below the cap show as the value over the cap.
            LoginTrans.Find("bottom/left/Image/Text").GetComponent<Text>().text = userChargeAndLoginData.UserLoginCount > 12 ? "12 / 12" : userChargeAndLoginData.UserLoginCount.ToString() + " / 12";
            LoginTrans.Find("bottom/right/Image/Text").GetComponent<Text>().text = userChargeAndLoginData.UserTotalCharge > 198 ? "198 / 198" : userChargeAndLoginData.UserTotalCharge.ToString() + " / 198";
            if (userChargeAndLoginData.UserLoginRewardGetState)
            {
                LoginTrans.Find("BtnGet").gameObject.SetActive(false);
                LoginTrans.Find("BtnCharge").gameObject.SetActive(false);
                LoginTrans.Find("BtnHasGet").gameObject.SetActive(true);
            }
            else
            {
                // The reward can be claimed once either threshold is met, for example 12 logins
                // with no charge. Otherwise the charge button leads to the store.
                if (userChargeAndLoginData.UserLoginCount >= 12 || userChargeAndLoginData.UserTotalCharge >= 198)
                {
                    LoginTrans.Find("BtnGet").gameObject.SetActive(true);
                    LoginTrans.Find("BtnCharge").gameObject.SetActive(false); 
                    LoginTrans.Find("BtnHasGet").gameObject.SetActive(false);
                }
                else
                {
                    LoginTrans.Find("BtnGet").gameObject.SetActive(false);
                    LoginTrans.Find("BtnCharge").gameObject.SetActive(true);
                    LoginTrans.Find("BtnHasGet").gameObject.SetActive(false);
                }
            }
        }
        private void ShowFirstCharge()
        {
            if(userChargeAndLoginData==null)
                return;

            // The server's Configs are copied into a List so that Find and FindAll can be used.
            List<FirstChargeActConfig> configs = new List<FirstChargeActConfig>();
            foreach (var p in userChargeAndLoginData.Configs)
            {
                configs.Add(p);
            }
            // Each tier label shows the price of the first config with that Index. The loop also
            // records which tier toggle is on.
            for (int i = 1; i <= 4; i++)
            {
                Text price = ChargeTrans.Find("BtnCharge/" + i + "/Label").GetComponent<Text>();
                var p = configs.Find(c => { return c.Index == i; }).Price;
                price.text = p + "元";
                if (ChargeTrans.Find("BtnCharge/" + i).GetComponent<Toggle>().isOn) currentIndex = i;
            }
            // Only the configs of the selected tier become rows, one per day entry.
            ShowData = configs.FindAll(p => p.Index == currentIndex);
            if (!_isLoopListViewInit)
            {
                loopListView2.InitListView(ShowData.Count, OnGetItemByIndex);
                _isLoopListViewInit = true;
            }
            else
            {
                // SetListItemCount followed by RefreshAllShownItem makes the list view call
                // OnGetItemByIndex again for the visible rows, so the buttons reflect new states.
                loopListView2.SetListItemCount(ShowData.Count, false);
                loopListView2.RefreshAllShownItem();
            }
        }


        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            // Returning null for an index outside ShowData tells the list view that no item exists
            // there.
            if (index < 0 || index >= ShowData.Count)
            {
                return null;
            }
            var config = ShowData[index];
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            // List items are recycled, so all three reward slots are hidden before the ones this
            // row needs are shown again.
            for (int i = 1; i <= 3; i++)
            {
                item.transform.Find(""+i).gameObject.SetActive(false);
            }

            int k = 1;
            if (config.Gold > 0)
            {
                item.transform.Find("" + 1).gameObject.SetActive(true);
                // Gold above 10000 is divided by 10000 and shown with a unit suffix. With integral
                // Gold, 25000 shows as 2 plus the suffix.
                item.transform.Find(1 + "/Image/Text").GetComponent<Text>().text = config.Gold > 10000 ? (config.Gold / 10000) + "万" : config.Gold.ToString();
                BResources.AsyncLoad<GameObject>("Prefabs/Items/j2", spr =>
                {
                    if (spr != null)
                    {
                        item.transform.Find(1 + "/ItemImage").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find(1 + "/ItemImage").GetComponent<Image>().SetNativeSize();
                    }
                });
                k++;
            }

            // Slot 2 always holds the random reward, whether or not gold is present.
            item.transform.Find("" + 2).gameObject.SetActive(true);
            item.transform.Find(2 + "/Image/Text").GetComponent<Text>().text = "随机";
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" + 2, spr =>
            {
                if (spr != null)
                {
                    item.transform.Find(2 + "/ItemImage").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find(2 + "/ItemImage").GetComponent<Image>().SetNativeSize();
                }
            });
            k++;

            foreach (var itemp in config.Items)
            {
                // Maps config items into the free slots. With gold, k is 3 here, so one item goes
                // to slot 3. Without gold, k is 2, so the first item goes to slot 1 and the second
                // to slot 3. The loop stops once k reaches 4.
                var index2 = k == 2 ? 1 : k;
                item.transform.Find("" + index2).gameObject.SetActive(true);
                item.transform.Find("" + index2).gameObject.SetActive(true);
                // The label is shown before the icon because the sprite loads asynchronously. The
                // load callback fills in the icon for this recycled item later.
                item.transform.Find(index2 + "/Image/Text").GetComponent<Text>().text = itemp.Num.ToString() ?? "";
                BResources.AsyncLoad<GameObject>("Prefabs/Items/" + itemp.ItemId, spr =>
                {
                    if (spr != null)
                    {
                        item.transform.Find(index2 + "/ItemImage").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find(index2 + "/ItemImage").GetComponent<Image>().SetNativeSize();
                    }
                });
                k++;
                if (k >= 4)
                    break;
            }

            // Rows for goods the user has bought can be claimed, can be waited on, or are already
            // claimed. Rows for goods not yet bought show a buy button.
            if (ChargeComponent.Instance.UserChargeDetails.LifeBuyChargeGoods.Contains(config.GoodId)) 
            {//领取状态
                var state = UserFirstChargeStateList.Find(p => p.Index == config.Index && p.Day == config.Day);
                if(state == null || !state.IsGet)
                {
                    // ChargeTimes is indexed by tier starting at zero, so Index 1 reads element 0.
                    var lastDay = Convert.ToDateTime(userChargeAndLoginData.ChargeTimes[config.Index - 1]);
                    // A row unlocks once the whole days since the charge reach Day minus 1. Day 1
                    // opens on the purchase day (0 >= 0), and Day 3 opens after two full days.
                    if (DateTime.Now.Subtract(lastDay).Days >= config.Day - 1)
                    {
                        item.transform.Find("BtnHasGet").gameObject.SetActive(false);
                        item.transform.Find("BtnUnGet").gameObject.SetActive(false);
                        item.transform.Find("BtnGet").gameObject.SetActive(true);
                        item.transform.Find("BtnBuy").gameObject.SetActive(false);
                        // Listeners are removed before one is added, because a recycled item would
                        // otherwise keep the handlers of earlier rows.
                        item.transform.Find("BtnGet").GetComponent<Button>().onClick.RemoveAllListeners();
                        item.transform.Find("BtnGet").GetComponent<Button>().onClick.AddListener(() => {
                            SessionComponent.Instance.Session.Send(new Actor_GetUserFirstChargeReward() { Index = config.Index, Day = config.Day });
                        });
                    }
                    else
                    {
                        item.transform.Find("BtnHasGet").gameObject.SetActive(false);
                        item.transform.Find("BtnUnGet").gameObject.SetActive(true);
                        item.transform.Find("BtnGet").gameObject.SetActive(false);
                        item.transform.Find("BtnBuy").gameObject.SetActive(false);
                        item.transform.Find("BtnUnGet").GetComponent<Button>().onClick.RemoveAllListeners();
                        item.transform.Find("BtnUnGet").GetComponent<Button>().onClick.AddListener(() => {
                            FlyingComponent.Instance.ShowTips("还没到领取时间哦！");
                        });
                    }
                }
                else
                {
                    item.transform.Find("BtnHasGet").gameObject.SetActive(true);
                    item.transform.Find("BtnGet").gameObject.SetActive(false);
                    item.transform.Find("BtnBuy").gameObject.SetActive(false);
                    item.transform.Find("BtnUnGet").gameObject.SetActive(false);
                }
            }
            else
            {
                item.transform.Find("BtnGet").gameObject.SetActive(false);
                item.transform.Find("BtnUnGet").gameObject.SetActive(false);
                item.transform.Find("BtnHasGet").gameObject.SetActive(false);
                item.transform.Find("BtnBuy").gameObject.SetActive(true);
                item.transform.Find("BtnBuy").GetComponent<Button>().onClick.RemoveAllListeners();
                // The buy button gets a click handler only when a matching charge good exists in
                // GameChargeModel.
                var charge =  ChargeComponent.Instance.GameChargeModel.data.Find(p => p.Id == config.GoodId);
                if (charge != null)
                {
                    item.transform.Find("BtnBuy").GetComponent<Button>().onClick.AddListener(() => {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
                        UIMessageData msg = new UIMessageData(WinMsg.ShowPayInfo, charge);
                        UIManager.Inst.SendMessage(WinEnum.Win_Pay, msg);
                    });
                }
            }
            // The day caption comes from the row position (index + 1) and not from config.Day.
            item.transform.Find("Image/Text").GetComponent<Text>().text = "第 " + (index + 1) + " 天可领取";
            return item;
        }

        public override void Open()
        {
            base.Open();
            // The request is sent before the null check, so its reply still reaches the data
            // listener. If the charge model is not loaded yet, a tip is shown and the tabs are
            // left as they were.
            Actor_GetUserFirstCharge req = new Actor_GetUserFirstCharge { };
            SessionComponent.Instance.Session.Send(req);
            if (ChargeComponent.Instance.GameChargeModel == null)
            {
                ETHotfix.FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                return;
            }
            LoginTrans.gameObject.SetActive(false);
            ChargeTrans.gameObject.SetActive(true);
            // Each open starts on the charge tab.
            ChargeToggle.isOn = true; 
        }
        [UIMessage((int)BDFramework.UI.WinMsg.CustomMessage)]
        void CustomMessage(UIMessageData msg)
        {
            // Opens straight to the login tab and requests fresh data. ShowLoginReward draws the
            // cached reply, if one exists, until the new one arrives.
            Actor_GetUserFirstCharge req = new Actor_GetUserFirstCharge { };
            SessionComponent.Instance.Session.Send(req);
            LoginTrans.gameObject.SetActive(true);
            ChargeTrans.gameObject.SetActive(false);
            ShowLoginReward();
            LoginToggle.isOn = true;
        }
     }
}
