/*
 * Shows a store window that lists daily or weekly discounted charge packs in a recycling scroll
 * list, with a countdown to the next reset. Init wires the close button and the two tab toggles,
 * starts a one-second countdown coroutine, and registers a listener for user charge detail
 * messages. Open builds the list once, defaulting to the daily products, and then calls
 * GetUserChargeDetails; when a details message arrives, the listener stores it and redraws the
 * rows. The toggles swap Products and reset TimeCount, and OnGetItemByIndex fills each row.
 * Whether a row shows Buy or Get depends on isDaily and on the purchased-id sets in
 * UserChargeDetails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine.UI;
using UnityEngine;
using ETHotfix;
using SuperScrollView;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using LitJson;
using BDFramework.DataListener;
using ETModel;
using BDFramework.Mgr;

namespace MeldaVex.UI
{
    [UIAttribute((int) WinEnum.Win_DiscountStore, "Windows/UFlux/DiscountStore/Window_DiscountStore")]
    public class Window_DiscountStore : AWindow
    {

        [TransformPath("ScrollView")]
        public LoopListView2 loopListView2;

        [TransformPath("BtnClose")]
        public Button BtnClose;

        [TransformPath("BtnOnKeyGet/DailyGift")]
        public Toggle BtnDaily;

        [TransformPath("BtnOnKeyGet/WeekGift")]
        public Toggle BtnWeek;

        [TransformPath("Advertising")]
        public Transform Advertising;
        /// <summary>
        /// Tells each row whether to check the daily or the weekly purchased-id set, and lets the
        /// toggle handlers skip reloading when the chosen tab is already active; it starts true to
        /// match the daily tab.
        /// </summary>
        bool isDaily = true;

        /// <summary>
        /// 特惠倒计时
        /// </summary>
        int TimeCount = 0;
        /// <summary>
        /// 当前显示的特惠商品
        /// </summary>
        List<ChargeModel.Charge> Products;

        public Window_DiscountStore(string path) : base(path)
        {
        }

        public Window_DiscountStore(Transform transform) : base(transform)
        { }

        public override void Init()
        {
            base.Init();
            // Setting BtnDaily.isOn to true fires its onValueChanged handler, which reloads the
            // daily products if the weekly tab was active, so the window reopens on the daily tab.
            // After closing, if the lobby is the current view, one queued popup window is dequeued
            // and shown.
            BtnClose.onClick.AddListener(() =>
            {
                //关闭每日特惠显示
                BtnDaily.isOn = true;
                this.Close();
                if (ScreenViewManager.Inst.MainLayer.CheckCurrentView(Game.ScreenViewEnum.Lobby))
                {
                    if (NoviceComponent.Instance.FirPoputUpQueue.Count > 0)
                    {
                        var poput_enum = NoviceComponent.Instance.FirPoputUpQueue.Dequeue();
                        ManagerBase<UIManager, UIAttribute>.Inst.ShowWindow(poput_enum);
                    }
                }
            });
            // The daily countdown runs to local midnight, because nextTime is tomorrow's Date at
            // 00:00. For example, at 22:30:15 TimeCount is 5385 seconds, shown as 1时29分45秒.
            DateTime currentTime = DateTime.Now;
            DateTime nextTime = DateTime.Now.AddDays(1).Date;
            TimeCount = (int)nextTime.Subtract(currentTime).TotalSeconds;
            Advertising.Find("Timer/Text").GetComponent<Text>().text = $"{TimeCount / 3600}时{(TimeCount % 3600) / 60}分{((TimeCount % 3600) % 60)}秒";
            // Only this one coroutine is started. It reads TimeCount on every tick, so the toggle
            // handlers only overwrite TimeCount and the same loop keeps showing the new value.
            IEnumeratorTool.StartCoroutine(this.Timer());

            BtnDaily.onValueChanged.AddListener(b =>
            {
                //切换到每日
                if (b)
                {
                    // Runs only when switching from the weekly tab. A repeat true, such as the
                    // close handler setting the tab that is already on, does no reload.
                    if (isDaily != b)
                    {
                        isDaily = b;
                        Products = ChargeComponent.Instance.GetDayDiscountCharge();
                        ReflushData();

                        nextTime = DateTime.Now.AddDays(1).Date;
                        currentTime = DateTime.Now;
                        TimeCount = (int)nextTime.Subtract(currentTime).TotalSeconds;
                        Advertising.Find("Timer/Text").GetComponent<Text>().text = $"{TimeCount / 3600}时{(TimeCount % 3600) / 60}分{((TimeCount % 3600) % 60)}秒";
                    }
                }
            });
            BtnWeek.onValueChanged.AddListener(b =>
            {
                //切换到周
                if (b)
                {
                    // Here b is true, so this passes only while isDaily is still true, which means
                    // the weekly tab was not active yet.
                    if (isDaily != !b)
                    {
                        isDaily = !b;
                        Products = ChargeComponent.Instance.GetWeekDiscountCharge();
                        ReflushData();

                        // With Sunday as 0, the days added are (7 - dayOfWeek) % 7 + 1, which
                        // always lands on the next Monday at 00:00. On Monday it adds 7, on
                        // Saturday 2 and on Sunday 1, so the weekly reset is never today.
                        nextTime = DateTime.Now.AddDays((6 - Convert.ToInt16(DateTime.Now.DayOfWeek) + 1) % 7 + 1).Date;
                        currentTime = DateTime.Now;
                        TimeCount = (int)nextTime.Subtract(currentTime).TotalSeconds;
                        Advertising.Find("Timer/Text").GetComponent<Text>().text = $"{TimeCount / 3600}时{(TimeCount % 3600) / 60}分{((TimeCount % 3600) % 60)}秒";
                    }
                }
            });

            //获取充值详细
            DataListenerTools.AddListener<Actor_GetUserChargeDetails>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserChargeDetails, p =>
            {
                // Rows read their purchase state from ChargeComponent, so the reply is stored
                // there before the visible rows are redrawn.
                ChargeComponent.Instance.UserChargeDetails = p;
                ReflushData();
            });
        }
        /// <summary>
        /// Writes the label before decrementing, so the value shown is the one current during that
        /// second. The loop ends once TimeCount reaches 0 or the window is destroyed.
        /// </summary>
        private IEnumerator Timer()
        {
            while( TimeCount > 0 && !this.IsDestroy){
                string s = $"{TimeCount / 3600}时{(TimeCount % 3600) / 60}分{((TimeCount % 3600) % 60)}秒";
                Advertising.Find("Timer/Text").GetComponent<Text>().text = s;
                TimeCount--;
                yield return new WaitForSeconds(1f);
            }
        }

        /// <summary>
        /// LoopListView2 calls this for each visible index and returns null when the index is out
        /// of range. Rows come from a recycled "ItemPrefab", so every child slot is set or hidden
        /// explicitly and nothing is left over from the product the row showed before.
        /// </summary>
        private LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= Products.Count)
            {
                return null;
            }
            var info = Products[index];
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");

            //显示金币
            item.transform.Find("1").gameObject.SetActive(true);
            // The sprite comes from a loaded prefab's SpriteRenderer and is applied when the load
            // completes. Until then the row keeps whatever image it already had.
            BResources.AsyncLoad<GameObject>("Prefabs/Items/j2", spr =>
            {
                if (spr != null)
                {
                    item.transform.Find("1/ItemImage").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("1/ItemImage").GetComponent<Image>().SetNativeSize();
                }
            });
            // Gold is shown in units of 万, so gold 50000 is displayed as 5万.
            item.transform.Find("1/Image/Text").GetComponent<Text>().text = (info.gold/10000).ToString() + "万";

            //显示奖励物品
            for (int i = 2; i <= 5; i++)
            {
                // Reward slots 2 to 5 are hidden first, so a recycled row does not keep rewards
                // from an earlier product.
                item.transform.Find(i.ToString()).gameObject.SetActive(false);
            }
            if(!string.IsNullOrEmpty(info.expand))
            {
                // expand holds a JSON list of [itemId, count] pairs, and an entry of any other
                // length is skipped without using a slot. For example, [[101,3],[205,1]] fills
                // slot 2 with item 101 ×3 and slot 3 with item 205 ×1.
                var list = JsonHelper.FromJson<List<List<int>>>(info.expand);

                int i = 2;
                foreach (var item1 in list)
                {
                    if (item1.Count == 2)
                    {
                        item.transform.Find(i.ToString()).gameObject.SetActive(true);
                        // The async callback may run after i has moved on, so it captures this
                        // copy to write into the right slot.
                        var _i = i;
                        BResources.AsyncLoad<GameObject>("Prefabs/Items/" + item1[0].ToString(), spr =>
                        {
                            if (spr != null)
                            {
                                item.transform.Find(_i.ToString() + "/ItemImage").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                                item.transform.Find(_i.ToString() + "/ItemImage").GetComponent<Image>().SetNativeSize();
                            }
                        });
                        item.transform.Find(_i.ToString() + "/Image/Text").GetComponent<Text>().text = item1[1].ToString() ?? "";
                        item.transform.Find(_i.ToString() + "/Name").GetComponent<Text>().text = BagComponent.Instance.GetItemName( item1[0]);
                        i++;
                    }
                }
            }
            //显示购买金额
            item.transform.Find("BtnBuy/Text").GetComponent<Text>().text = "￥" + info.price.ToString();
            //显示还能购买的数量
            if (isDaily)
            {
                // Each product can be bought once per period. Once its id is in the daily set, Buy
                // is hidden, Get is shown and the remaining amount reads 0; otherwise Buy shows
                // and the amount is 1.
                item.transform.Find("BtnBuy").gameObject.SetActive(!ChargeComponent.Instance.UserChargeDetails.DayBuyChargeGoods.Contains(info.Id));
                item.transform.Find("BtnGet").gameObject.SetActive(ChargeComponent.Instance.UserChargeDetails.DayBuyChargeGoods.Contains(info.Id));
                if (ChargeComponent.Instance.UserChargeDetails.DayBuyChargeGoods.Contains(info.Id))
                    item.transform.Find("Amount/Text").GetComponent<Text>().text = (0).ToString();
                else
                    item.transform.Find("Amount/Text").GetComponent<Text>().text = (1).ToString();
            }
            else
            {
                // Same rule as the daily branch, checked against the weekly purchased-id set.
                item.transform.Find("BtnBuy").gameObject.SetActive(!ChargeComponent.Instance.UserChargeDetails.WeekBuyChargeGoods.Contains(info.Id));
                item.transform.Find("BtnGet").gameObject.SetActive(ChargeComponent.Instance.UserChargeDetails.WeekBuyChargeGoods.Contains(info.Id));
                if (ChargeComponent.Instance.UserChargeDetails.WeekBuyChargeGoods.Contains(info.Id))
                    item.transform.Find("Amount/Text").GetComponent<Text>().text = (0).ToString();
                else
                    item.transform.Find("Amount/Text").GetComponent<Text>().text = (1).ToString();
            }
            // All six title backgrounds are cleared before the price tier below enables exactly
            // one.
            for (int i = 1; i <= 6; i++)
            {
                item.transform.Find("Title/Bg/" + i.ToString()).gameObject.SetActive(false) ;
            }
            item.transform.Find("Title/RMB").GetComponent<Text>().text = info.price.ToString() + "元";
            // The price tiers are ≤10 → 1, ≤50 → 2, ≤100 → 3, ≤200 → 4, ≤500 → 5 and above → 6. A
            // price of 68 selects tier 3, and the same colour is applied to the LibaoText outline
            // and the RMB text.
            if (info.price <= 10)
            {
                item.transform.Find("Title/Bg/" + 1).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.019607844f, 0.5568628f, 0.11764706f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.019607844f, 0.5568628f, 0.11764706f, 1);
            }
            else if (info.price <= 50)
            {
                item.transform.Find("Title/Bg/" + 2).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.08627451f, 0.5176471f, 0.7176471f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.08627451f, 0.5176471f, 0.7176471f, 1);
            }
            else if (info.price <= 100)
            {
                item.transform.Find("Title/Bg/" + 3).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.14117648f, 0.34509805f, 0.9137255f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.14117648f, 0.34509805f, 0.9137255f, 1);
            }
            else if (info.price <= 200)
            {
                item.transform.Find("Title/Bg/" + 4).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.4745098f, 0.15294118f, 0.75686276f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.4745098f, 0.15294118f, 0.75686276f, 1);
            }
            else if (info.price <= 500)
            {
                item.transform.Find("Title/Bg/" + 5).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.79607844f, 0.22745098f, 0.003921569f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.79607844f, 0.22745098f, 0.003921569f, 1);
            }
            else
            {
                item.transform.Find("Title/Bg/" + 6).gameObject.SetActive(true);
                item.transform.Find("Title/LibaoText").GetComponent<Outline>().effectColor = new Color(0.75686276f, 0, 0.3254902f, 1);
                item.transform.Find("Title/RMB").GetComponent<Text>().color = new Color(0.75686276f, 0, 0.3254902f, 1);
            }
            //购买按钮事件
            item.transform.Find("BtnBuy").GetComponent<Button>().onClick.RemoveAllListeners();
            // Listeners were removed just before, so a recycled row's button pays only for this
            // product. The click shows the pay window and then sends it the product in a
            // ShowPayInfo message.
            item.transform.Find("BtnBuy").GetComponent<Button>().onClick.AddListener(() =>
            {
                ManagerBase<UIManager, UIAttribute>.Inst.ShowWindow(WinEnum.Win_Pay);
                UIMessageData data = new UIMessageData(WinMsg.ShowPayInfo, info);
                ManagerBase<UIManager, UIAttribute>.Inst.SendMessage(WinEnum.Win_Pay, data);
            });
            return item;
        }

        /// <summary>
        /// Does nothing until Open has initialised the list. After that it resets the item count to
        /// Products.Count and redraws the visible rows through OnGetItemByIndex.
        /// </summary>
        private void ReflushData()
        {
            if (_isLoopListViewInit)
            {
                loopListView2.SetListItemCount(Products.Count);
                loopListView2.RefreshAllShownItem();
            }
        }

        /// <summary>
        /// Set once in Open after InitListView, so the list is built only once for the window's
        /// lifetime.
        /// </summary>
        bool _isLoopListViewInit = false;
        public override void Open()
        {
            base.Open();
            // If the charge model has not loaded yet, a tip is shown and the method returns before
            // building the list or requesting details, although base.Open has already run.
            if(ChargeComponent.Instance.GameChargeModel==null)
            {
                FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                return;
            }
            if (!_isLoopListViewInit)
            {
                // Defaults to the daily set unless a toggle has already chosen a product list.
                if (Products == null)
                {
                    Products = ChargeComponent.Instance.GetDayDiscountCharge();
                }
                // On later opens this step is skipped and the existing list is reused; the rows
                // are refreshed when charge details arrive.
                loopListView2.InitListView(Products.Count, OnGetItemByIndex);
                _isLoopListViewInit = true;
            }
            // The Buy and Get state of each row comes from UserChargeDetails, which the listener
            // registered in Init replaces when a details message arrives, redrawing the rows.
            ChargeComponent.Instance.GetUserChargeDetails();
        }
    }
}
