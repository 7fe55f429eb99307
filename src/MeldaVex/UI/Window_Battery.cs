/*
 * Shows the player's battery list in a recycled scroll view and turns row button presses into
 * unlock and equip requests to the server. Replies arrive through data listeners registered in
 * Init; they update the shared MapHelper.BatteryInfos entries and redraw the affected rows. Rows
 * are built on demand by OnGetItemByIndex from BatteryInfos. Every button closure writes the
 * shared selection fields, and the reply handlers read them to know which row to redraw. Init must
 * run before Open, because Open uses the list view component that Init fetches.
 */
using BDFramework.ResourceMgr;
using BDFramework.Sql;
using BDFramework.DataListener;
using System;
using UnityEngine;
using UnityEngine.UI;
using BDFramework.Mgr;
using BDFramework.UFlux;
using SuperScrollView;
using BDFramework.UI;
using ETHotfix;

namespace MeldaVex.UI
{
    [UIAttribute((int) WinEnum.Win_Battery, "Windows/UFlux/Battery/Window_Battery")]
    public class Window_Battery : AWindow
    {
        [TransformPath("ScrollViewBattery")]
        public Transform ScrollViewBatterys;

        /// <summary>
        /// Recycling list view on the ScrollViewBattery object; it calls OnGetItemByIndex whenever
        /// a row has to be drawn.
        /// </summary>
        private LoopListView2 loopListView2;
        /// <summary>
        /// Guards InitListView so the list is set up only on the first Open.
        /// </summary>
        private bool _isLoopListViewInit = false;

        /// <summary>
        /// BatteryId of the highlighted row; it starts at 1, so the first battery is highlighted
        /// before any click.
        /// </summary>
        private int currentSelectHeroId = 1;
        /// <summary>
        /// List index of the row last acted on; the unlock and equip replies redraw this row.
        /// </summary>
        private int currentSelectIndex = 0;
        private int currentEquipIndex = 0;
        private GameObject NoviceGo;
   

        public Window_Battery(string path) : base(path)
        {
        }

        public Window_Battery(Transform transform)
            : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            loopListView2      = ScrollViewBatterys.GetComponent<LoopListView2>();
            // A ChangeWindow broadcast toggles this window when its own id is sent and closes it
            // for any other id.
            DataListenerTools.AddListener(DataListenerServer.GetService("ChangeWindow"), Msg.ChangeWindow, (o) => { OnChangeWindowListener(o); });
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockBattery, (o) => { onUnLockBattery(o); });
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipBattery, (o) => { onEquipBattery(o); });

            // A BatteryInfo reply can change any entry, so every visible row is rebuilt.
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BatteryInfo, (o) =>
            {
                                loopListView2.RefreshAllShownItem();
            }
            );
        }

        /// <summary>
        /// Handles the equip reply. On Error 0 it copies the new IsInBattle onto the matching
        /// BatteryInfos entry, lets BatteryComponent add it to or remove it from battle, redraws
        /// the last clicked row and notifies BatteryOrCannonChange listeners. The server message is
        /// shown as a tip in both cases.
        /// </summary>
        private void onEquipBattery(object obj)
        {
            Actor_BatteryEquip actor_BatteryUnLock = obj as Actor_BatteryEquip;
            Debug.Log("BatteryId:" + actor_BatteryUnLock.BatteryId);
            Debug.Log("IsInBattle:" + actor_BatteryUnLock.IsInBattle);

            if (actor_BatteryUnLock.Error == 0)
            {

                    // Only the first entry with the matching BatteryId is updated, because the
                    // loop stops there.
                    foreach (var item in MapHelper.BatteryInfos)
                    {
                        if (item.BatteryId == actor_BatteryUnLock.BatteryId)
                        {
                            item.IsInBattle = actor_BatteryUnLock.IsInBattle;
                            if (actor_BatteryUnLock.IsInBattle)
                            {
                                ETHotfix.Game.Scene.GetComponent<BatteryComponent>().InBattle(item);
                            }
                            else
                            {
                                ETHotfix.Game.Scene.GetComponent<BatteryComponent>().UnInBattle(item);
                            }
                            break;
                        }
                    }

                // currentSelectIndex was stored by the clicked button before the request was sent,
                // so the row redrawn is the one last clicked.
                loopListView2.RefreshItemByItemIndex(currentSelectIndex);

                //刷新炮台数据
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.BatteryOrCannonChange);
                // The key is added on the line above before SetData pushes a null value with true,
                // so listeners of BatteryOrCannonChange hear that the battery lineup changed.
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.BatteryOrCannonChange, null, true);

                FlyingComponent.Instance.ShowTips(actor_BatteryUnLock.Message);
            }
            else
            {
                FlyingComponent.Instance.ShowTips(actor_BatteryUnLock.Message);
            }
        }

        /// <summary>
        /// Handles the unlock reply. On Error 0 it marks the matching entry unlocked and redraws
        /// the last clicked row, which replaces its unlock button with the equip controls. The
        /// server message is shown in both cases.
        /// </summary>
        private void onUnLockBattery(object obj)
        {
            Actor_BatteryUnLock actor_BatteryUnLock = obj as Actor_BatteryUnLock;


            if (actor_BatteryUnLock.Error == 0)
            {
                foreach (var item in MapHelper.BatteryInfos)
                {
                    if (item.BatteryId == actor_BatteryUnLock.BatteryId)
                    {
                        item.IsUnLock = true;
                        break;
                    }
                }

                loopListView2.RefreshItemByItemIndex(currentSelectIndex);

                FlyingComponent.Instance.ShowTips(actor_BatteryUnLock.Message);
            }
            else
            {
                FlyingComponent.Instance.ShowTips(actor_BatteryUnLock.Message);
            }
        }

        public override void Open()
        {
            base.Open();

            BDebug.LogError("Count---->" + MapHelper.BatteryInfos.Count);
            // The row count is read from BatteryInfos only on the first Open; later opens keep the
            // existing list and its rows.
            if (!_isLoopListViewInit)
            {
                loopListView2.InitListView(MapHelper.BatteryInfos.Count, OnGetItemByIndex);
                loopListView2.RefreshAllShownItem();
                _isLoopListViewInit = true;
            }
        }

        /// <summary>
        /// Builds or recycles the row for index; an out-of-range index returns null, which tells
        /// LoopListView2 there is no row there. A row shows UnLockBtn while locked; once unlocked
        /// it shows EquipBtn when in battle or UnEquipBtn when not.
        /// </summary>
        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= MapHelper.BatteryInfos.Count)
            {
                return null;
            }


            BatteryInfo battery = MapHelper.BatteryInfos[index];


            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            item.transform.gameObject.name = "Item_" + battery.BatteryId;
            item.transform.Find("EquipBtn").gameObject.SetActive(battery.IsInBattle && battery.IsUnLock);

            item.transform.Find("UnLockBtn").gameObject.SetActive(!battery.IsUnLock);

            // Amounts of 10000 and up are shown divided by 10000 with a unit suffix, so 30000
            // shows as 3 followed by the suffix; smaller amounts print as they are.
            item.transform.Find("UnLockBtn/Text").GetComponent<Text>().text =
                battery.UnLockRedDiamond >= 10000 ?
                    (battery.UnLockRedDiamond / 10000) + "万" :
                    battery.UnLockRedDiamond + "";

            item.transform.Find("Select").gameObject.SetActive(battery.BatteryId == currentSelectHeroId);

            item.transform.Find("UnEquipBtn").gameObject.SetActive(!battery.IsInBattle && battery.IsUnLock);

            item.transform.Find("Name").GetComponent<Text>().text = battery.NickName;

            // Row objects are reused by the list view, so old listeners are removed before new
            // ones capture this index and battery. Otherwise a click would also fire the handlers
            // of rows the object showed before.
            item.transform.GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("EquipBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("UnLockBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("UnEquipBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            // Shown for an unlocked battery that is in battle. Pressing it asks the server to set
            // IsInBattle to false for this battery, and onEquipBattery handles the reply.
            item.transform.Find("EquipBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (!battery.IsInBattle)
                    return;
                currentSelectIndex            = index;
                int tCurrentSelectHeroId      = currentSelectHeroId;
                currentSelectHeroId           = MapHelper.BatteryInfos[index].BatteryId;
                // The previous selection is redrawn by treating its BatteryId minus one as its
                // list index, so ids are expected to follow list order from 1; for example, id 3
                // refreshes index 2.
                loopListView2.RefreshItemByItemIndex(tCurrentSelectHeroId - 1);

                item.transform.Find("Select").gameObject.SetActive(MapHelper.BatteryInfos[index].BatteryId == currentSelectHeroId);
                
                SessionComponent.Instance.Session.Send(new Actor_BatteryEquip()
                {
                    BatteryId   = battery.BatteryId,
                    IsInBattle =false
                });
            });
            // Sends an unlock request; the reply comes back through onUnLockBattery.
            item.transform.Find("UnLockBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (battery.IsUnLock)
                    return;
                currentSelectIndex            = index;
                int tCurrentSelectHeroId      = currentSelectHeroId;
                currentSelectHeroId           = MapHelper.BatteryInfos[index].BatteryId;
                loopListView2.RefreshItemByItemIndex(tCurrentSelectHeroId - 1);

                item.transform.Find("Select").gameObject.SetActive(MapHelper.BatteryInfos[index].BatteryId == currentSelectHeroId);

                // The guard above returns for unlocked batteries, so the flag passed here is
                // always true.
                BatteryComponent.Instance.SendUnLock(battery.BatteryId, !battery.IsUnLock);
                return;
            });
            // Shown for an unlocked battery that is not in battle; pressing it asks the server to
            // put this battery in battle.
            item.transform.Find("UnEquipBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (battery.IsInBattle)
                    return;
                currentSelectIndex            = index;
                int tCurrentSelectHeroId      = currentSelectHeroId;
                currentSelectHeroId           = MapHelper.BatteryInfos[index].BatteryId;
                loopListView2.RefreshItemByItemIndex(tCurrentSelectHeroId - 1);

                item.transform.Find("Select").gameObject.SetActive(MapHelper.BatteryInfos[index].BatteryId == currentSelectHeroId);


                SessionComponent.Instance.Session.Send(new Actor_BatteryEquip()
                {
                    BatteryId = battery.BatteryId,
                    IsInBattle  = true
                });
                return;
            });
            // The picture is a prefab whose SpriteRenderer sprite is copied into the Role image
            // once loading finishes; if nothing loads, the row keeps its current image.
            BResources.AsyncLoad<GameObject>("Prefabs/Hero/" + battery.Picture, (spr) =>
            {
                if (spr != null)
                {
                    item.transform.Find("Role").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    
                    item.transform.Find("Role").transform.localRotation = Quaternion.identity;
                }
            });


            // Clicking the row itself moves the highlight, opens Win_HeroInfos and then sends it
            // this battery's info to display.
            item.transform.GetComponent<Button>().onClick.AddListener(() =>
            {
                int tCurrentSelectHeroId      = currentSelectHeroId;
                currentSelectHeroId           = battery.BatteryId;
                currentSelectIndex            = index;
                loopListView2.RefreshItemByItemIndex(tCurrentSelectHeroId - 1);

                item.transform.Find("Select").gameObject.SetActive(battery.BatteryId == currentSelectHeroId);

                UIManager.Inst.ShowWindow(WinEnum.Win_HeroInfos, true, UILayer.Center);
                UIMessageData message = new UIMessageData(WinMsg.ShowHeroInfos, MapHelper.BatteryInfos[index]);
                UIManager.Inst.SendMessage(WinEnum.Win_HeroInfos, message);
                return;
            });


            return item;
        }


        /// <summary>
        /// o must be a boxed window id; the matching id toggles this window, and any other id
        /// closes it if it is open.
        /// </summary>
        private void OnChangeWindowListener(object o)
        {
            if ((int) o == (int) WinEnum.Win_Battery)
            {
                if (!this.IsOpen)
                {
                    this.Open();
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                if (this.IsOpen)
                {
                    Close();
                }
            }
        }
    }
}
