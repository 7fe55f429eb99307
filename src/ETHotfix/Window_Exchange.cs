/*
 * Runs the exchange window. It shows two lists of exchange offers, entries whose item id is 1 and
 * entries whose item id is 4, each drawn by a looping scroll view with two offers per row, and it
 * keeps the gold and red diamond counters current. Init wires the tab buttons and the data
 * listeners. Open shows the gold tab and calls ExchangeComponent.GetExchangeInfo, and the
 * AllExchangeInfo listener stores incoming data and passes it to SetData, which filters, reorders
 * and sizes both lists. The row callbacks read the filtered lists by index, and pressing an offer
 * hands it to the popout window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDFramework.DataListener;
using BDFramework.UFlux;
using UnityEngine;
using UnityEngine.UI;
using Event = UnityEngine.Event;
using WinEnum = BDFramework.UI.WinEnum;
using WinMsg = BDFramework.UI.WinMsg;

namespace ETHotfix
{
    [UI((int) WinEnum.Win_Exchange, "Windows/UFlux/Exchange/Window_Exchange")]
    public class Window_Exchange : AWindow
    {
        /// <summary>
        /// Set by the first SetData call; after that, SetData only resizes the two lists instead of
        /// initialising them again.
        /// </summary>
        private bool _isGoldLoopListViewInit;
        /// <summary>
        /// Looping list components taken from the two scroll view transforms in Init; each list row
        /// is one ItemPrefab holding two offer slots.
        /// </summary>
        private SuperScrollView.LoopListView2 goldLoopListView2;
        private SuperScrollView.LoopListView2 propLoopListView2;
        /// <summary>
        /// Bound under the GoldBtn node although named ItemBtn; clicking it shows the prop list,
        /// and its parent is hidden while that list is visible.
        /// </summary>
        [TransformPath("Shop/Meun/GoldBtn/BtnName")]
        public Button ItemBtn;

        /// <summary>
        /// Bound under the ItemBtn node; clicking it shows the gold list. After any tab switch,
        /// exactly one of the two button parents is active.
        /// </summary>
        [TransformPath("Shop/Meun/ItemBtn/BtnName")]
        public Button GoldBtn;
        [TransformPath("ScrollView_Gold")]
        public Transform ScrollView_Gold;
        [TransformPath("ScrollView_Item")]
        public Transform ScrollView_Prop;
        [TransformPath("Head/btnClose")]
        public Button btnClose;

        /// <summary>
        /// Filtered copies of ExchangeComponent.Instance.ExchangeInfos rebuilt by SetData; the row
        /// callbacks index into them as row * 2 + slot.
        /// </summary>
        private List<ExchangeInfo> goldItemInfos;
        private List<ExchangeInfo> propItemInfos;

        /// <summary>
        /// Left at 0, so a gold offer's icon number is its ExchangeId itself, capped at 6 in
        /// OnGetGoldByIndex.
        /// </summary>
        int startGoldExchangeId;
        /// <summary>
        /// Subtracted from prop ExchangeIds to pick the icon, so ExchangeId 103 gives "hb03".
        /// </summary>
        int startItemExchangeId = 100;
        [TransformPath("Info")]
        public Transform TipsInfo;
        [TransformPath("Load")]
        public Transform Load;
        [TransformPath("Info/Main/ON/ONButton")]
        public Button btnOkInfoBtn;
        [TransformPath("Info/bg")]
        public Button btnCloseInfoBtn;
        /// <summary>
        /// Makes the reward tips panel appear at most once per window instance, however many
        /// exchanges from 101 to 109 succeed.
        /// </summary>
        private bool IsShowTips=false;
        /// <summary>
        /// Header counters, formatted from raw amounts in Open and in the UpdateGold and
        /// UpdateRedDiamond listeners.
        /// </summary>
        [TransformPath("Shop/GoldCoinButton/num")]
        private Text txtGoldCoin;
        [TransformPath("Shop/RedDiamondButton/num")]
        private Text txtRedDiamond;
        
        public Window_Exchange(string path) : base(path)
        {
        }


        public Window_Exchange(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            // The info panel, loading overlay and prop list start hidden, so the window opens on
            // the gold list.
            TipsInfo.gameObject.SetActive(false);
            Load.gameObject.SetActive(false);
            ScrollView_Prop.gameObject.SetActive(false);

            goldItemInfos = new List<ExchangeInfo>();
            propItemInfos = new List<ExchangeInfo>();
            
            // Lets other code switch windows by id; see OnChangeWindowListener.
            DataListenerTools.AddListener(DataListenerServer.Create("ChangeWindow"),
                Msg.ChangeWindow, OnChangeWindowListener);
            
            goldLoopListView2 = ScrollView_Gold.GetComponent<SuperScrollView.LoopListView2>();
            propLoopListView2 = ScrollView_Prop.GetComponent<SuperScrollView.LoopListView2>();
            
            // Closing also triggers novice step 12, which follows step 11 shown in Open.
            btnClose.onClick.AddListener(() =>
            {
                Close();
                NoviceComponent.Instance.ShowNoviceStep(12);
            });
            
            GoldBtn.onClick.AddListener(() =>
            {
                // Already on the gold tab, so there is nothing to do. Otherwise it hides the prop
                // list, shows gold, swaps which tab button is visible and clears a notice.
                if (ScrollView_Gold.gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    if (ScrollView_Prop.gameObject.activeSelf)
                    {
                        ScrollView_Prop.gameObject.SetActive(false);
                    }

                    ScrollView_Gold.gameObject.SetActive(true);
                    ItemBtn.transform.parent.gameObject.SetActive(true);
                    GoldBtn.transform.parent.gameObject.SetActive(false);

                    // Clears the notice that OnRedPointCtrl drives with the "exchangehb" key.
                    GoldBtn.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(false);
                }
            });
            
            ItemBtn.onClick.AddListener(() =>
            {
                // Mirror of the gold tab handler for the prop list; it clears the notice driven by
                // the "exchangegold" key.
                if (ScrollView_Prop.gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    if (ScrollView_Gold.gameObject.activeSelf)
                    {
                        ScrollView_Gold.gameObject.SetActive(false);
                    }

                    ScrollView_Prop.gameObject.SetActive(true);
                    ItemBtn.transform.parent.gameObject.SetActive(false);
                    GoldBtn.transform.parent.gameObject.SetActive(true);

                    ItemBtn.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(false);
                }
            });

            // Reply to an exchange request. On success (Error 0), the bag is updated for item ids
            // above 100 and pushed to AllBagInfo listeners, and exchange info is requested again.
            // On any result, the loading overlay is hidden and the server message is shown.
            DataListenerTools.AddListener<Actor_ExchangeItem>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.ExchangeItem, p =>
                {
                    if (p.Error == 0)
                    {
                        if (p.ItemInfo.ItemId > 100)
                        {
                              BagComponent.Instance.ItemNumChange((int) p.ItemInfo.ItemId , (int) p.ItemInfo.Num);
                             // AddData registers the key before SetData publishes the bag item
                             // list to it.
                             DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.AllBagInfo);
                             DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.AllBagInfo , BagComponent.Instance.ItemInfos,true); 
                        }
                       
                        ExchangeComponent.Instance.GetExchangeInfo();
                        
                        // Exchanges 101 to 109 open the tips panel, but only the first time,
                        // guarded by IsShowTips.
                        if (p.ExchangeId>=101&&p.ExchangeId<=109)
                        {
                            if (!IsShowTips)
                            {
                                TipsInfo.gameObject.SetActive(true);
                                IsShowTips = true;
                            }
                        }
                    }

                    // Hidden even on error, so the overlay raised by ExchangeFirstRedPacket comes
                    // down whatever the result.
                    Load.gameObject.SetActive(false);

                    FlyingComponent.Instance.ShowTips(p.Message);
                });
            DataListenerTools.AddListener<Actor_ExchangeInfo>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.AllExchangeInfo, o =>
                {
                    // Stores the received list on the component, since SetData reads it from there
                    // rather than from the message.
                    ExchangeComponent.Instance.ExchangeInfos = o.ExchangeInfos;
                    SetData();
                });

            btnOkInfoBtn.onClick.AddListener(() => { TipsInfo.gameObject.SetActive(false); });
            btnCloseInfoBtn.onClick.AddListener(() => { TipsInfo.gameObject.SetActive(false); });
            
            // Binds novice step 11, shown in Open, to the NoviceGo2 child of this window.
            NoviceComponent.Instance.SetStepGameObjectAndAction(11,this.Transform.Find("NoviceGo2").gameObject);
            
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint,
                OnRedPointCtrl);

            // Formats gold in three ranges. Below 10000 it is shown as is. Below 100000000 it is
            // shown in units of ten thousand with the 万 suffix, and above that in units of one
            // hundred million with 亿. For 123456 this gives 123456 / 10000 = 12.3456, shown as
            // "12.35万".
            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateGold"), Msg.UpdateGold, o =>
            {
                var tmp = o as Actor_UpdateUserGold;
                txtGoldCoin.text = tmp.AllGold < 10000
                    ? tmp.AllGold.ToString()
                    : tmp.AllGold < 100000000
                        ? (tmp.AllGold / 10000.0f).ToString("#0.00") + "万"
                        : (tmp.AllGold / 100000000.0f).ToString("#0.00") + "亿";
            });

            // Same three-range format as gold, applied to the red diamond total.
            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateRedDiamond"), Msg.UpdateRedDiamond,
                o =>
                {
                    var tmp = o as Actor_UpdateUserRedDiamond;
                    txtRedDiamond.text = tmp.AllRedDiamond < 10000
                        ? tmp.AllRedDiamond.ToString()
                        : tmp.AllRedDiamond < 100000000
                            ? (tmp.AllRedDiamond / 10000.0f).ToString("#0.00") + "万"
                            : (tmp.AllRedDiamond / 100000000.0f).ToString("#0.00") + "亿";
                });
        }

        /// <summary>
        /// Handles red point messages of the form "key_flag", for example "exchangegold_1".
        /// Splitting on '_' gives two parts, and flag 1 turns the notice on while any other number
        /// turns it off. Messages that do not split into exactly two parts are ignored, and
        /// int.Parse throws when the flag part is not an integer. Only the two exchange keys change
        /// anything here.
        /// </summary>
        private void OnRedPointCtrl(object obj)
        {
            var str = obj.ToString().Split('_');
            if (str.Length == 2)
            {
                bool isOpen = int.Parse(str[1]) == 1;
                switch (str[0])
                {
                    // 签到
                    case "sign":
                        break;
                    // 任务
                    case "task":
                        break;
                    case "mail":
                        break;
                    case "online":
                        break;
                    // 金币
                    case "exchangegold":
                        // Same notice that the ItemBtn click handler clears.
                        ItemBtn.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(isOpen);
                        break;
                    // 话费
                    case "exchangehb":
                        // Same notice that the GoldBtn click handler clears.
                        GoldBtn.gameObject.transform.parent.Find("TipsNotice").gameObject.SetActive(isOpen);
                        break;
                    case "exchange":
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds both offer lists from ExchangeComponent.Instance.ExchangeInfos and sizes the
        /// scroll views to one row per two offers, rounded up: 5 offers give (5 + 1) / 2 = 3 rows,
        /// and the last row shows one slot. The first call initialises each list view with its row
        /// callback; later calls only set the new count and redraw the visible rows.
        /// </summary>
        private void SetData()
        {
            if (!_isGoldLoopListViewInit)
            {
                goldItemInfos.Clear();
                propItemInfos.Clear();
                goldItemInfos = ExchangeComponent.Instance.ExchangeInfos.ToList()
                    .FindAll(o => o.ItemInfo.ItemId == 1);
                propItemInfos = ExchangeComponent.Instance.ExchangeInfos.ToList().FindAll(o => o.ItemInfo.ItemId == 4);
                // Exchanges 101 and 102 with no stock left are moved to the end of the prop list,
                // so used-up one-time offers sort after the rest. Entries with stock keep their
                // place.
                var itemNew6 = propItemInfos.Find(p => p.ExchangeId == 101);
                if (itemNew6 != null)
                {
                    if (itemNew6.Stock == 0)
                    {
                        propItemInfos.Remove(itemNew6);
                        propItemInfos.Add(itemNew6);
                    }
                }

                var newTask = propItemInfos.Find(p => p.ExchangeId == 102);
                if (newTask != null)
                {
                    if (newTask.Stock == 0)
                    {
                        propItemInfos.Remove(newTask);
                        propItemInfos.Add(newTask);
                    }
                }

                // The row count and the callbacks both depend on the filtered lists, so this comes
                // after filtering and reordering.
                goldLoopListView2.InitListView((goldItemInfos.Count + 1) / 2, OnGetGoldByIndex);
                goldLoopListView2.RefreshAllShownItem();
                propLoopListView2.InitListView((propItemInfos.Count + 1) / 2, OnGetPropByIndex);
                propLoopListView2.RefreshAllShownItem();
                _isGoldLoopListViewInit = true;
                return;
            }

            // Same filtering and reordering as the first pass above, applied on every later
            // update.
            goldItemInfos = ExchangeComponent.Instance.ExchangeInfos.ToList()
                .FindAll(o => o.ItemInfo.ItemId == 1);
            propItemInfos = ExchangeComponent.Instance.ExchangeInfos.ToList().FindAll(o => o.ItemInfo.ItemId == 4);
            var item6 = propItemInfos.Find(p => p.ExchangeId == 101);
            if (item6 != null)
            {
                if (item6.Stock == 0)
                {
                    propItemInfos.Remove(item6);
                    propItemInfos.Add(item6);
                }
            }

            var task = propItemInfos.Find(p => p.ExchangeId == 102);
            if (task != null)
            {
                if (task.Stock == 0)
                {
                    propItemInfos.Remove(task);
                    propItemInfos.Add(task);
                }
            }

            // SetListItemCount keeps the existing list view and callback. RefreshAllShownItem then
            // redraws the visible rows so changed stock and prices appear.
            goldLoopListView2.SetListItemCount((goldItemInfos.Count + 1) / 2, false);
            goldLoopListView2.RefreshAllShownItem();
            propLoopListView2.SetListItemCount((propItemInfos.Count + 1) / 2, false);
            propLoopListView2.RefreshAllShownItem();
        }

        /// <summary>
        /// Each opening resets to the gold tab, reloads the header counters from the current user
        /// and asks for fresh exchange data. It also shows novice step 11 and clears the loading
        /// overlay.
        /// </summary>
        public override async void Open()
        {
            base.Open();
            ExchangeComponent.Instance.GetExchangeInfo();
            NoviceComponent.Instance.ShowNoviceStep(11);
            Load.gameObject.SetActive(false);
            var user = UserComponent.Instance;
            // Same ten thousand and hundred million ranges as the Init listeners, read from
            // UserComponent instead of a message.
            txtRedDiamond.text = user.User.RedDiamond < 10000
                ? user.User.RedDiamond.ToString()
                : user.User.RedDiamond < 100000000
                    ? (user.User.RedDiamond / 10000.0f).ToString("#0.00") + "万"
                    : (user.User.RedDiamond / 100000000.0f).ToString("#0.00") + "亿";
            txtGoldCoin.text = user.User.Gold < 10000
                ? user.User.Gold.ToString()
                : user.User.Gold < 100000000
                    ? (user.User.Gold / 10000.0f).ToString("#0.00") + "万"
                    : (user.User.Gold / 100000000.0f).ToString("#0.00") + "亿";
            if (ScrollView_Prop.gameObject.activeSelf)
            {
                ScrollView_Prop.gameObject.SetActive(false);
            }

            ScrollView_Gold.gameObject.SetActive(true);
            ItemBtn.transform.parent.gameObject.SetActive(true);
            GoldBtn.transform.parent.gameObject.SetActive(false);
        }

        /// <summary>
        /// 金币兑换
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        SuperScrollView.LoopListViewItem2 OnGetGoldByIndex(SuperScrollView.LoopListView2 listView, int index)
        {
            // Builds one row, filling slot Item1 with offer index * 2 and Item2 with index * 2 +
            // 1, so row 2 covers offers 4 and 5.
            if (index < 0)
            {
                return null;
            }

            var item = listView.NewListViewItem("ItemPrefab");

            for (int i = 0; i < 2; i++)
            {
                var goldInfos = index * 2 + i;
                // Past the end of the list, as in the last row of an odd count, the slot is
                // hidden.
                if (goldInfos >= goldItemInfos.Count)
                {
                    item.transform.Find("Item" + (i + 1)).gameObject.SetActive(false);
                    continue;
                }

                // Offers with a VIP limit above 5 are hidden from users below that level. Limits
                // from 1 to 5 are shown with the VIP badge whatever the user's level.
                if (goldItemInfos[goldInfos].VipLimit>5&&UserComponent.Instance.User.VIP<goldItemInfos[goldInfos].VipLimit)
                {
                    item.transform.Find("Item" + (i + 1)).gameObject.SetActive(false);
                    continue;
                }
                var childItem = item.transform.Find("Item" + (i + 1));
                childItem.gameObject.SetActive(true);

                // Amounts above 10000 show in ten thousands, so 25000 gives "2.5万", while exactly
                // 10000 stays "10000".
                childItem.transform.Find("PriceText").GetComponent<Text>().text =goldItemInfos[goldInfos].Num>10000?(goldItemInfos[goldInfos].Num/10000.0f).ToString()+"万": goldItemInfos[goldInfos].Num.ToString();
                childItem.transform.Find("ItemText").GetComponent<Text>().text =
                    goldItemInfos[goldInfos].ExchangeName;

                if (goldItemInfos[goldInfos].VipLimit == 0)
                {
                    childItem.transform.Find("Vip").gameObject.SetActive(false);
                }
                else
                {
                    childItem.transform.Find("Vip").gameObject.SetActive(true);
                    childItem.transform.Find("Vip/Text").GetComponent<Text>().text =
                        "VIP" + goldItemInfos[goldInfos].VipLimit;
                }

                // More than 10 remaining shows no limit text; 10 or fewer shows the count left
                // today.
                if (goldItemInfos[goldInfos].Stock > 10)
                {
                    childItem.transform.Find("TextLimit").GetComponent<Text>().text =
                        "";
                }
                else
                {
                    childItem.transform.Find("TextLimit").GetComponent<Text>().text =
                        "当日可领取" + goldItemInfos[goldInfos].Stock + "次" ;
                }

                // The icon prefab is "j" plus ExchangeId minus startGoldExchangeId, capped at 6,
                // so ExchangeId 4 loads "j4" and ExchangeId 9 loads "j6".
                var id = goldItemInfos[goldInfos].ExchangeId - startGoldExchangeId;
                if (id > 6)
                {
                    id = 6;
                }

                var strName = "j" + id;
                // Loaded asynchronously; the sprite is set on the captured slot when the prefab
                // arrives, and nothing changes if the load returns null.
                BDFramework.ResourceMgr.BResources.AsyncLoad<GameObject>("Prefabs/Items/" + strName, (spr) =>
                    {
                        if (spr != null)
                        {
                            childItem.transform.Find("ItemImg").GetComponent<Image>().sprite =
                                spr.GetComponent<SpriteRenderer>().sprite;
                            childItem.transform.Find("ItemImg").GetComponent<Image>().SetNativeSize();
                        }
                    }
                );

                // The can-exchange marker needs stock left and at least Num red diamonds; both
                // lists compare the cost against red diamonds.
                if (goldItemInfos[goldInfos].Stock > 0 &&
                    UserComponent.Instance.User.RedDiamond >= goldItemInfos[goldInfos].Num)
                {
                    childItem.transform.Find("CanExchange").gameObject.SetActive(true);
                }
                else
                {
                    childItem.transform.Find("CanExchange").gameObject.SetActive(false);
                }

                Button btn = childItem.transform.Find("PayButton").GetComponent<Button>();
                // Clears handlers from earlier calls on this button, so one press opens the popout
                // once for the current offer.
                btn.onClick.RemoveAllListeners();
                // Captured per slot, so the click sends the offer this slot was drawn with.
                var iteminfo = goldItemInfos[goldInfos];

                btn.onClick.AddListener(() =>
                {
                    // Shows the popout on the top layer, then sends it the offer under
                    // ExchangeMessage.
                    UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                    UIMessageData buyMessage = new UIMessageData(WinMsg.ExchangeMessage, iteminfo);
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, buyMessage);
                });
            }

            return item;
        }

        /// <summary>
        /// 道具兑换
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        SuperScrollView.LoopListViewItem2 OnGetPropByIndex(SuperScrollView.LoopListView2 listView, int index)
        {
            // Same two-slot layout as OnGetGoldByIndex, with extra badges and limit rules for
            // exchanges 101 and 102.
            if (index < 0)
            {
                return null;
            }

            var item = listView.NewListViewItem("ItemPrefab");

            for (int i = 0; i < 2; i++)
            {
                var propInfos = index * 2 + i;
                if (propInfos >= propItemInfos.Count)
                {
                    item.transform.Find("Item" + (i + 1)).gameObject.SetActive(false);
                    continue;
                }

                if (propItemInfos[propInfos].VipLimit>5&&UserComponent.Instance.User.VIP<propItemInfos[propInfos].VipLimit)
                {
                    item.transform.Find("Item" + (i + 1)).gameObject.SetActive(false);
                    continue;
                }
                var childItem = item.transform.Find("Item" + (i + 1));
                childItem.gameObject.SetActive(true);

                childItem.transform.Find("PriceText").GetComponent<Text>().text =propItemInfos[propInfos].Num>10000?(propItemInfos[propInfos].Num/10000.0f).ToString()+"万": propItemInfos[propInfos].Num.ToString();
                childItem.transform.Find("ItemText").GetComponent<Text>().text =
                    propItemInfos[propInfos].ExchangeName;
                // Exchanges 101 and 102 carry the IsNewer badge.
                if (propItemInfos[propInfos].ExchangeId == 101 || propItemInfos[propInfos].ExchangeId == 102)
                {
                    childItem.transform.Find("IsNewer").gameObject.SetActive(true);
                }
                else
                {
                    childItem.transform.Find("IsNewer").gameObject.SetActive(false);
                }

                if (propItemInfos[propInfos].VipLimit == 0)
                {
                    childItem.transform.Find("Vip").gameObject.SetActive(false);
                }
                else
                {
                    childItem.transform.Find("Vip").gameObject.SetActive(true);
                    childItem.transform.Find("Vip/Text").GetComponent<Text>().text =
                        "VIP" + propItemInfos[propInfos].VipLimit;
                }

                // Reset first so a redrawn slot does not keep a HasGet mark; only 101 and 102 set
                // it again, when their stock is 0.
                childItem.transform.Find("HasGet").gameObject.SetActive(false);
                // Over 10 left shows nothing. Otherwise, 101 and 102 show a lifetime count and the
                // HasGet mark at zero, and all other offers show today's count.
                if (propItemInfos[propInfos].Stock > 10)
                {
                    childItem.transform.Find("TextLimit").GetComponent<Text>().text =
                        "";
                }
                else if (propItemInfos[propInfos].ExchangeId == 101 || propItemInfos[propInfos].ExchangeId == 102)
                {
                    childItem.transform.Find("TextLimit").GetComponent<Text>().text =
                        "终生可领取" + propItemInfos[propInfos].Stock + "次" ;
                    childItem.transform.Find("HasGet").gameObject.SetActive(propItemInfos[propInfos].Stock == 0);
                }
                else
                {
                    childItem.transform.Find("TextLimit").GetComponent<Text>().text =
                        "当日可领取" + propItemInfos[propInfos].Stock + "次" ;
                }

                // The icon is "hb0" plus ExchangeId minus 100, capped at 7, so ExchangeId 103
                // loads "hb03" and 115 loads "hb07".
                var id = propItemInfos[propInfos].ExchangeId - startItemExchangeId;
                if (id > 7)
                {
                    id = 7;
                }

                var strName = "hb0" + id;

                BDFramework.ResourceMgr.BResources.AsyncLoad<GameObject>("Prefabs/Items/" + strName, (spr) =>
                    {
                        if (spr != null)
                        {
                            childItem.transform.Find("ItemImg").GetComponent<Image>().sprite =
                                spr.GetComponent<SpriteRenderer>().sprite;
                            childItem.transform.Find("ItemImg").GetComponent<Image>().SetNativeSize();
                        }
                    }
                );

                if (propItemInfos[propInfos].Stock > 0 &&
                    UserComponent.Instance.User.RedDiamond >= propItemInfos[propInfos].Num)
                {
                    childItem.transform.Find("CanExchange").gameObject.SetActive(true);
                }
                else
                {
                    childItem.transform.Find("CanExchange").gameObject.SetActive(false);
                }

                Button btn = childItem.transform.Find("PayButton").GetComponent<Button>();
                btn.onClick.RemoveAllListeners();
                var iteminfo = propItemInfos[propInfos];

                btn.onClick.AddListener(() =>
                {   
                    // Prop exchanges need real-name verification. Unverified users get a tip and
                    // the real-name window instead of the popout.
                    if (UserComponent.Instance.User.IsRealName==false)
                    {
                        FlyingComponent.Instance.ShowTips("根据国家法律法规，请先进行实名认证");
                       UIManager.Inst.ShowWindow(WinEnum.Win_RealName,true, UILayer.Center);
                       return;
                    }
                    UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                    UIMessageData buyMessage = new UIMessageData(WinMsg.ExchangeMessage, iteminfo);
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, buyMessage);
                });
            }

            return item;
        }
        
        /// <summary>
        /// Reacts to window switch requests. Any other window id closes this one if it is open, and
        /// its own id opens it if it is closed. The payload must be an int.
        /// </summary>
        void OnChangeWindowListener(object o)
        {
            if ((int)o != (int)WinEnum.Win_Exchange) {
                if (IsOpen)
                {
                    Close();
                }
            } else {
                if (!IsOpen)
                {
                    Open();
                } else {
                    // 已打开，保持不变
                }
            }
        }

        /// <summary>
        /// 点击领取程序红包后 切换页面到道具界面
        /// </summary>
        /// <param name="msg"></param>
        [UIMessage((int) WinMsg.ShowRedPacket)]
        void RedPacketMessage(UIMessageData msg)
        {
            // Switches to the prop tab the same way the ItemBtn handler does, but leaves the tab
            // notice untouched.
            if (ScrollView_Gold.gameObject.activeSelf)
            {
                ScrollView_Gold.gameObject.SetActive(false);
            }

            ScrollView_Prop.gameObject.SetActive(true);
            ItemBtn.transform.parent.gameObject.SetActive(false);
            GoldBtn.transform.parent.gameObject.SetActive(true);
        }

        /// <summary>
        /// 进入游戏后 弹出窗口 点击领取领取首冲道具框
        /// </summary>
        /// <param name="msg"></param>
        [UIMessage((int) WinMsg.ExchangeFirstRedPacket)]
        void ExchangeFirstRedPacket(UIMessageData msg)
        {
            // The payload is a string exchange id. A non-numeric or non-positive value leaves id
            // at 0 or below, and nothing is sent.
            var str = msg.GetData<string>();
            var id = 0;
            int.TryParse(str, out id);
            if (id > 0)
            {    
                // Sends one exchange directly and shows the loading overlay until the ExchangeItem
                // reply hides it.
                SessionComponent.Instance.Session.Send(new Actor_ExchangeItem(){ExchangeId = id,ExchangeNum = 1});
                Load.gameObject.SetActive(true);
            }
        }
    }
}
