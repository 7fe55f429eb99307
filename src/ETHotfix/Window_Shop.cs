/*
 * Drives the shop window. It lists charge items from ChargeComponent in a two-column LoopListView2
 * and shows the user's gold and red-diamond totals, which update through data listeners. Init
 * hides the item scroll view and registers listeners. Open fills the gold list once per instance
 * and refreshes both totals. Each list row is built on demand by OnGetGoldByIndex, which binds two
 * items per row and wires each pay button to open the pay window with that item's data. A
 * ChangeWindow message closes the window.
 */
using System;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.UI;
using Game;
using SuperScrollView;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under the Win_Shop id and the resource path it is loaded from.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_Shop, "Windows/UFlux/Shop/Window_Shop")]
    public class Window_Shop : AWindow
    {
        [TransformPath("Shop/Meun/GoldBtn/BtnName")]
        public Button ItemBtn;
        [TransformPath("Shop/Meun/ItemBtn/BtnName")]
        public Button GoldBtn;
 
        [TransformPath("ScrollView_Gold")]
        public Transform ScrollView_Gold;

        [TransformPath("ScrollView_Item")] 
        public Transform ScrollView_Prop;

        [TransformPath("Head/btnClose")]
        public Button btnClose;
        
        [TransformPath("Shop/GoldCoinButton/num")]
        private Text txtGoldCoin;

        [TransformPath("Shop/RedDiamondButton/num")]
        private Text txtRedDiamond;
            
        /// <summary>
        /// Ensures the gold list view is initialised only once per window instance; later opens
        /// reuse the built list.
        /// </summary>
        private bool _isGoldLoopListViewInit = false;
        
        /// <summary>
        /// Charge items in display order. Row r holds entries 2r and 2r+1.
        /// </summary>
        private List<ChargeModel.Charge> goldItemInfos;
        private int startGoldExchangeId;
        private LoopListView2 goldLoopListView2;
        private LoopListView2 propLoopListView2;
        
        public Window_Shop(string path) : base(path)
        {
        }
        
        public Window_Shop(Transform transform) : base(transform)
        {
        }
        
        public override void Init()
        {
            base.Init();
            // The gold scroll view is the one left visible at start.
            ScrollView_Prop.gameObject.SetActive(false);
            goldItemInfos = new List<ChargeModel.Charge>();
            //注册监听
            DataListenerTools.AddListener(DataListenerServer.Create("ChangeWindow"), Msg.ChangeWindow, OnChangeWindowListener, -1, -1, false);
            goldLoopListView2 = ScrollView_Gold.GetComponent<LoopListView2>();
            propLoopListView2 = ScrollView_Prop.GetComponent<LoopListView2>();
            btnClose.onClick.AddListener(() =>
            {
                Close();
            });
            GoldBtn.onClick.AddListener(() =>
            {
                // Does nothing if the gold view is already showing. Otherwise it hides the item
                // view, shows the gold view, shows the parent of ItemBtn and hides the parent of
                // GoldBtn.
                if (ScrollView_Gold.gameObject.activeSelf) return;
                if (ScrollView_Prop.gameObject.activeSelf)
                {
                    ScrollView_Prop.gameObject.SetActive(false);
                }
                ScrollView_Gold.gameObject.SetActive(true); 
                ItemBtn.transform.parent.gameObject.SetActive(true);
                GoldBtn.transform.parent.gameObject.SetActive(false);
            });
            ItemBtn.onClick.AddListener(() =>
            {
                FlyingComponent.Instance.ShowTips("暂未开放哦~~");
            });

            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateGold"), Msg.UpdateGold, o =>
            {
                Actor_UpdateUserGold msg = o as Actor_UpdateUserGold;
                // Totals under 10000 show as is. Totals under 100000000 show divided by 10000 with
                // two decimals and 万, and larger ones divided by 100000000 with 亿. For example
                // 123456 becomes "12.35万". The `as` cast gives null for any other payload type.
                txtGoldCoin.text = msg.AllGold < 10000 ? msg.AllGold.ToString() : msg.AllGold < 100000000 ? ((float) msg.AllGold / 10000).ToString("#0.00") + "万" : ((float) msg.AllGold / 100000000).ToString("#0.00") + "亿";
            }, -1, -1, false);

            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateRedDiamond"), Msg.UpdateRedDiamond, o =>
            {
                Actor_UpdateUserRedDiamond msg = o as Actor_UpdateUserRedDiamond;
                // Same three-range formatting as the gold total, applied to the red-diamond total.
                txtRedDiamond.text = msg.AllRedDiamond < 10000 ? msg.AllRedDiamond.ToString() : msg.AllRedDiamond < 100000000 ? ((float) msg.AllRedDiamond / 10000).ToString("#0.00") + "万" : ((float) msg.AllRedDiamond / 100000000).ToString("#0.00") + "亿";
            }, -1, -1, false);
        }
        
        private void SetData()
        {
            if (_isGoldLoopListViewInit == false)
            {
                goldItemInfos.Clear();
                // Replaces the list with the current custom charges; the Clear above acts on the
                // previous list object.
                goldItemInfos = ChargeComponent.Instance.GetCustomCharge();
                // Rows are rounded up. For example 5 items give (5+1)/2 = 3 rows, and the last
                // row's second slot is hidden by OnGetGoldByIndex.
                int row = (goldItemInfos.Count + 1) / 2;
                goldLoopListView2.InitListView(row, OnGetGoldByIndex,null);

                goldLoopListView2.RefreshAllShownItem();
                _isGoldLoopListViewInit = true;
            }
        }
        
        public override async void Open()
        {
            base.Open();

            // Without a loaded charge model, the window stays open with a wait tip and nothing
            // filled in. SetData also stays unflagged, so a later open can still build the list.
            if (ChargeComponent.Instance.GameChargeModel==null)
            {
                FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                return;
            }
            SetData();
            UserComponent usercom = UserComponent.Instance;
            // Totals are formatted here with the same ranges as the update listeners, so opening
            // and live updates display alike.
            txtRedDiamond.text = usercom.User.RedDiamond < 10000 ? usercom.User.RedDiamond.ToString() : usercom.User.RedDiamond < 100000000 ? ((float) usercom.User.RedDiamond / 10000).ToString("#0.00") + "万" : ((float) usercom.User.RedDiamond / 100000000).ToString("#0.00") + "亿";
            txtGoldCoin.text = usercom.User.Gold < 10000 ? usercom.User.Gold.ToString() : usercom.User.Gold < 100000000 ? ((float) usercom.User.Gold / 10000).ToString("#0.00") + "万" : ((float) usercom.User.Gold / 100000000).ToString("#0.00") + "亿";

            
        }
        
        /// <summary>
        /// Row callback for the list view. It fills slots Item1 and Item2 from entries index*2 and
        /// index*2+1, and hides any slot past the end of the list.
        /// </summary>
        LoopListViewItem2 OnGetGoldByIndex(LoopListView2 listView, int index)
        {
            if (index < 0)
            {
                return null;
            }
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            for (int i = 0; i < 2; ++i)
            {
                
                int dataIndex = index * 2 + i;
                if (dataIndex >= goldItemInfos.Count)
                {
                    // Hiding the slot matters because the row object may hold a previous item's
                    // content.
                    item.transform.Find(("Item" + (i + 1))).gameObject.SetActive(false);
                    
                    continue;
                }

                var temp = item.transform.Find(("Item" + (i + 1)));
                temp.gameObject.SetActive(true);
                temp.Find("PriceText").GetComponent<Text>().text = (goldItemInfos[dataIndex].price)+"元";
                var str = goldItemInfos[dataIndex].name;
                // The "[商城]" tag is removed from the displayed name.
                temp.Find("ItemText").GetComponent<Text>().text = str.Replace("[商城]","");
                // Only the entry with Id 1163 shows the Discount badge, with the text "随机"; every
                // other entry hides it.
                if (goldItemInfos[dataIndex].Id == 1163)
                {
                    temp.Find("Discount").gameObject.SetActive(true);
                    temp.Find("Discount/Text").GetComponent<Text>().text = "随机";
                }
                else
                {
                    temp.Find("Discount").gameObject.SetActive(false);
                }

                // Icon index is the entry position plus one, capped at 6. For example entry 0 uses
                // "j1", and entries 5 and beyond use "j6".
                int t = dataIndex + 1;
                if (t > 6)
                {
                    t = 6;
                }
                string goldIconPath = "j" + (t.ToString());
                
                //资源加载
                BResources.AsyncLoad<GameObject>("Prefabs/Items/" + goldIconPath, (spr) =>
                {
                    if (spr != null)
                    {
                        // The loaded asset is a prefab, and its SpriteRenderer sprite is copied
                        // into the slot image. A null load leaves the image unchanged.
                        temp.Find("ItemImg").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    }
                       
                });

                Button button = temp.Find("PayButton").GetComponent<Button>();
                // Clears earlier handlers so a reused row does not also trigger the pay flow for
                // data it showed before.
                button.onClick.RemoveAllListeners();
                
                // Copied to a local so each handler sends its own entry, not one read later
                // through dataIndex.
                var info = goldItemInfos[dataIndex]; 
                
                button.onClick.AddListener(() =>
                {
                    // The pay window is shown first and then sent ShowPayInfo with the selected
                    // charge.
                    UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
                    UIMessageData data = new UIMessageData(WinMsg.ShowPayInfo, info);

                    UIManager.Inst.SendMessage(WinEnum.Win_Pay, data);

                });

              
            }
          
            return item;
        }

        /// <summary>
        /// For a target other than Win_Game, the window closes only if it is open. For Win_Game,
        /// both branches call Close whether or not it is open. The payload is unboxed as an int.
        /// </summary>
        private void OnChangeWindowListener(object o)
        {
            if ((int) o != (int) WinEnum.Win_Game)
            {
                
                if (IsOpen)
                {
                    Close();
                }

                return;
            }

            if (!IsOpen)
            {
                Close();
                return;
            }
            Close();
        }

    }
}
