/*
 * Shows a ranking window with two currency leaderboards and a world-boss damage board, all filled
 * from one Actor_GetRank reply. Open sends an empty Actor_GetRank request, and the listener
 * registered in Init stores the reply. That listener picks the Gold or RedDiamond list by isGold,
 * paints the player's own row through ShowRankUI, sizes the main LoopListView2 through InitData,
 * and filters boss records for SetBossRankData. The two list views pull rows on demand from
 * OnGetItemByIndex and OnBossGetItemByIndex, which read the shared Products and ShowBossRankDatas
 * fields, so those fields must be replaced before the views are resized. Head photos come from
 * URLs through the SetUserHeadImg coroutine, which caches sprites by URL and tracks which URL each
 * Image last asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using ResourceMgr = BDFramework.ResourceMgr;
using BDFramework.UFlux;
using Google.Protobuf.Collections;
using SuperScrollView;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int)BDFramework.UI.WinEnum.Win_Rank, "Windows/UFlux/Rank/Window_Rank")]
    public class Window_Rank : AWindow
    {
        /// <summary>
        /// Main leaderboard; its rows are built by OnGetItemByIndex from Products, and it is only
        /// initialised once, in InitData.
        /// </summary>
        [TransformPath("ScrollView")] public LoopListView2 loopListView2;

        [TransformPath("BtnClose")] public Button BtnClose;
        [TransformPath("BtnOnKeyGet/GoldRank")]
        public Toggle BtnGold;
        [TransformPath("BtnOnKeyGet/RedDiamondRank")]
        public Toggle BtnRedDiamond;

        /// <summary>
        /// Container for the player's own row; its Seat, NoSeat, Item, HeadImage, Name and Text
        /// children are rewritten by ShowRankUI.
        /// </summary>
        [TransformPath("Currenty")] public Transform SelfData;

        /// <summary>
        /// Boss panel, hidden on Init, on close and on either currency toggle, and shown only by
        /// BtnWorldBoss.
        /// </summary>
        [TransformPath("RankBoss")] public Transform RankBossTrans;

        [TransformPath("BtnOnKeyGet/WorldBossBtn")]
        public Button BtnWorldBoss;
        
        
        /// <summary>
        /// Boss damage list; its rows are built by OnBossGetItemByIndex from ShowBossRankDatas.
        /// </summary>
        [TransformPath("RankBoss/ScrollView")] public LoopListView2 bossLoopListView2;

        /// <summary>
        /// Guards bossLoopListView2 so InitListView runs once and later calls only resize and
        /// refresh.
        /// </summary>
        private bool _isBossLoopListViewInit = false;

        
        /// <summary>
        /// Every boss record from the last reply whose CurrencyType is 1000 to 1002, unsorted; null
        /// until the first reply arrives.
        /// </summary>
        private List<RankData> BossRankDatas;
        /// <summary>
        /// Subset of BossRankDatas for CurrentSelectBossId, sorted by damage, which
        /// OnBossGetItemByIndex indexes into.
        /// </summary>
        List<RankData> ShowBossRankDatas;

        /// <summary>
        /// Downloaded head sprites keyed by URL, shared by every Image; created in Init, so
        /// SetUserHeadImg must not run before Init.
        /// </summary>
        private Dictionary<string, Sprite> UrlSprites = null;
        /// <summary>
        /// Last URL requested for each Image. A download only writes its sprite if the Image still
        /// maps to the same URL, which keeps recycled rows from showing an earlier occupant's
        /// photo.
        /// </summary>
        private Dictionary<Image, string> HeadIcons = new Dictionary<Image, string>();
        /// <summary>
        /// Original Description text of each boss panel, kept as a format template because
        /// SetBossRankData overwrites that text with the formatted result.
        /// </summary>
        private Dictionary<Transform, string> DescriptionFormats = new Dictionary<Transform, string>();
        
        /// <summary>
        /// The currency list currently shown, taken straight from rankData.Gold or
        /// rankData.RedDiamond; OnGetItemByIndex reads it by index.
        /// </summary>
        private RepeatedField<RankData> Products;
        private List<RankData> RedDiamondProducts ;

        private bool _isLoopListViewInit = false;
        /// <summary>
        /// Last reply from the server; null until the first Msg.Rank message, and every refresh
        /// path returns early while it is null.
        /// </summary>
        public Actor_GetRank rankData;
        /// <summary>
        /// True shows the Gold list, false the RedDiamond list. The toggles set it even before data
        /// arrives, so the listener later opens on the chosen list.
        /// </summary>
        public bool isGold = true;
        /// <summary>
        /// Selected boss, kept between 1000 and 1002 by the Pre and Next buttons and matched
        /// against both RankData.CurrencyType and BossData.BossId.
        /// </summary>
        public int CurrentSelectBossId = 1000;

        public Window_Rank(string path) : base(path)
        {
            
        }

        /// <summary>
        /// Hooks up the reply listener and all buttons. The UI is only painted when a reply
        /// arrives, never here.
        /// </summary>
        public override void Init()
        {
            // Hides both rank badges until ShowRankUI decides whether the player has a place.
            SelfData.Find("Seat").gameObject.SetActive(false);
            SelfData.Find("NoSeat").gameObject.SetActive(false);

            UrlSprites = new Dictionary<string, Sprite>();
            // Runs for every Actor_GetRank reply, including repeats after each Open, and rebuilds
            // the player row, the main list and the boss board from that single message.
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRank>(Msg.Rank, p =>
            {
                rankData = p;
                if (isGold)
                {
                    Products = rankData.Gold;
                }
                else
                {
                    Products = rankData.RedDiamond;
                }

                // The player row is drawn before InitData so it matches the list chosen above.
                ShowRankUI(rankData,isGold);
                InitData();

                // Rebuilt from scratch on every reply, so boss records from earlier replies never
                // pile up.
                BossRankDatas = new List<RankData>();
                foreach (var bossRankData in p.Boss)
                {
                    // Only records whose CurrencyType falls in the boss id range are kept; for
                    // example, a record with type 1001 is listed only while boss 1001 is selected.
                    if (bossRankData.CurrencyType >= 1000 && bossRankData.CurrencyType <= 1002)
                    {
                        BossRankDatas.Add(bossRankData);            
                    }
                }
                

                SetBossRankData();
                
            });


            base.Init();
            // Resetting BtnGold.isOn to true fires its onValueChanged when it was off, so the
            // window switches back to the Gold list before it closes.
            BtnClose.onClick.AddListener(() =>
            {
                BtnGold.isOn = true;
                RankBossTrans.gameObject.SetActive(false);
                Close();
            });

            BtnGold.onValueChanged.AddListener((b) =>
            {
                RankBossTrans.gameObject.SetActive(false);
                // Acts only on a change into Gold mode, which skips the redundant refresh when
                // Gold is already shown and ignores the off event.
                if (b && !this.isGold)
                {
                    this.isGold = true;
                    // The mode is recorded before this check, so a toggle made before the first
                    // reply still decides which list the listener shows.
                    if (rankData == null)
                        return;
                    Products = rankData.Gold;
                    ShowRankUI(rankData,isGold);

                    // Only the count changes here; the list view calls OnGetItemByIndex again for
                    // the visible rows, which now read the new Products.
                    loopListView2.SetListItemCount(Products.Count);
                    loopListView2.RefreshAllShownItem();

                }
            });
            BtnRedDiamond.onValueChanged.AddListener((b) =>
            {
                RankBossTrans.gameObject.SetActive(false);
                // Mirrors the Gold handler: it reacts only to switching into RedDiamond mode.
                if (b && this.isGold)
                {
                    this.isGold = false;
                    if (rankData == null)
                        return;
                    Products = rankData.RedDiamond;
                    ShowRankUI(rankData,isGold);
                 
                    loopListView2.SetListItemCount(Products.Count);
                    loopListView2.RefreshAllShownItem();

                }
            });





            
            RankBossTrans.gameObject.SetActive(false);
            // Always opens on the first boss, id 1000, whatever was selected the last time.
            BtnWorldBoss.onClick.AddListener((() =>
            {
                RankBossTrans.gameObject.SetActive(true);
                
                CurrentSelectBossId = 1000;
                SetBossRankData();
            }));

            // Steps back one boss, stopping at 1000; SetBossRankData also hides this button at the
            // lower bound.
            RankBossTrans.Find("List/Pre").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (CurrentSelectBossId > 1000)
                {
                    CurrentSelectBossId--;
                    SetBossRankData();
                }
            });
            // Steps forward one boss, stopping at 1002; at that bound the button is hidden.
            RankBossTrans.Find("List/Next").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (CurrentSelectBossId < 1002)
                {
                    CurrentSelectBossId++;
                    SetBossRankData();
                }
            });
        }

        //初始化创建列表
        void InitData()
        {
            // InitListView binds the row callback and may only run once per view; every later
            // reply only resizes the list and redraws the visible rows.
            if (_isLoopListViewInit == false)
            {
                loopListView2.InitListView(Products.Count, OnGetItemByIndex);
                _isLoopListViewInit = true;
            }
            else
            {
                loopListView2.SetListItemCount(Products.Count);
                loopListView2.RefreshAllShownItem();
            }
        }

        /// <summary>
        /// Fills the player's own row for the chosen currency. A stored index of 0 means no place
        /// and shows NoSeat; ranks 1 to 3 show a sprite loaded from Prefabs/Rank/&lt;rank&gt; with
        /// empty text; any other rank disables the image and prints the number.
        /// </summary>
        private void ShowRankUI(Actor_GetRank rankData, bool isGold)
        {
            if (isGold)
            {
                if (rankData.SelfGoldIndex != 0)
                {
                    SelfData.Find("Seat").gameObject.SetActive(true);
                    SelfData.Find("NoSeat").gameObject.SetActive(false);
                    switch (rankData.SelfGoldIndex)
                    {
                        case 1:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfGoldIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        case 2:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfGoldIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        case 3:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfGoldIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        default:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = false;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = rankData.SelfGoldIndex.ToString();
                            break;
                    }
                }
                else
                {
                    SelfData.Find("Seat").gameObject.SetActive(false);
                    SelfData.Find("NoSeat").gameObject.SetActive(true);
                }

                // Both currency modes write the same children, so each must set every field,
                // including the Item icon, or the other mode's values would stay.
                SelfData.Find("Item").GetComponent<Image>().sprite =
                    ResourceMgr.BResources.Load<GameObject>("Prefabs/Items/j1").GetComponent<SpriteRenderer>().sprite;
                // Sets the default head first; when the user has an Icon URL, the coroutine below
                // replaces it once the download completes.
                SelfData.Find("HeadImage").GetComponent<Image>().sprite =
                    ResourceMgr.BResources.Load<GameObject>("Prefabs/Image/" + 3.ToString()).GetComponent<SpriteRenderer>().sprite;
                SelfData.Find("Name").GetComponent<Text>().text = rankData.SelfName;
                // Amounts below 10,000,000 are shown in full; larger ones are divided by 10000 and
                // suffixed with 万, so 12,345,678 becomes 1234.57万.
                SelfData.Find("Text").GetComponent<Text>().text =
                    rankData.SelfGoldAmount < 10000000
                        ? rankData.SelfGoldAmount.ToString()
                        : (rankData.SelfGoldAmount / 10000f).ToString("#0.00") + "万";
                if (!string.IsNullOrEmpty(UserComponent.Instance.User.Icon))
                {
                    IEnumeratorTool.StartCoroutine(SetUserHeadImg(SelfData.transform.Find("HeadImage").GetComponent<Image>(),UserComponent.Instance.User.Icon));
                }
                else
                {
                    SelfData.transform.Find("HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                        .Load<GameObject>("Prefabs/Image/" + 3).GetComponent<SpriteRenderer>().sprite;
                }
          
            }

            // Same layout as the Gold branch, but using the RedDiamond index, amount and the z1
            // item icon. The default head is only set when the user has no Icon.
            if (!isGold)
            {
                if (rankData.SelfRedDiamondIndex != 0)
                {
                    SelfData.Find("Seat").gameObject.SetActive(true);
                    SelfData.Find("NoSeat").gameObject.SetActive(false);
                    switch (rankData.SelfRedDiamondIndex)
                    {
                        case 1:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfRedDiamondIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        case 2:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfRedDiamondIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        case 3:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = true;
                            SelfData.Find("Seat").GetComponent<Image>().sprite =
                                ResourceMgr.BResources
                                    .Load<GameObject>("Prefabs/Rank/" + rankData.SelfRedDiamondIndex.ToString())
                                    .GetComponent<SpriteRenderer>().sprite;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text = "";
                            break;
                        default:
                            SelfData.Find("Seat").GetComponent<Image>().enabled = false;
                            SelfData.Find("Seat/Text").GetComponent<Text>().text =
                                rankData.SelfRedDiamondIndex.ToString();
                            break;
                    }
                }
                else
                {
                    SelfData.Find("Seat").gameObject.SetActive(false);
                    SelfData.Find("NoSeat").gameObject.SetActive(true);
                }

                SelfData.Find("Item").GetComponent<Image>().sprite =
                    ResourceMgr.BResources.Load<GameObject>("Prefabs/Items/z1").GetComponent<SpriteRenderer>().sprite;
                SelfData.Find("Name").GetComponent<Text>().text = rankData.SelfName;
                SelfData.Find("Text").GetComponent<Text>().text =
                    rankData.SelfRedDiamondAmount < 10000000
                        ? rankData.SelfRedDiamondAmount.ToString()
                        : (rankData.SelfRedDiamondAmount / 10000f).ToString("#0.00") + "万";
                if (!string.IsNullOrEmpty(UserComponent.Instance.User.Icon))
                {
                    IEnumeratorTool.StartCoroutine(SetUserHeadImg(SelfData.transform.Find("HeadImage").GetComponent<Image>(),UserComponent.Instance.User.Icon));
                }
                else
                {
                    SelfData.transform.Find("HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                        .Load<GameObject>("Prefabs/Image/" + 3).GetComponent<SpriteRenderer>().sprite;
                }
            }
        }

        /// <summary>
        /// Redraws the boss panel for CurrentSelectBossId: it filters and sorts the damage rows,
        /// sizes bossLoopListView2, then updates every boss panel found under List and shows only
        /// the selected one. It does nothing until a reply and the boss list both exist.
        /// </summary>
        void SetBossRankData()
        {
            if (rankData == null || BossRankDatas == null)
                return;
            ShowBossRankDatas = BossRankDatas.FindAll(p => p.CurrencyType == CurrentSelectBossId);
            // Negating CompareTo sorts by Damage in descending order, so damages 500, 1200 and 800
            // are listed as 1200, 800, 500. The rank badge still comes from each record's own
            // Index.
            ShowBossRankDatas.Sort((x, y) => { return -x.Damage.CompareTo(y.Damage); });

            
            if (_isBossLoopListViewInit == false)
            {
                bossLoopListView2.InitListView(ShowBossRankDatas.Count, OnBossGetItemByIndex);
                _isBossLoopListViewInit = true;
            }
            else
            {
                bossLoopListView2.SetListItemCount(ShowBossRankDatas.Count);
                bossLoopListView2.RefreshAllShownItem();
            }
            
            // Each boss in the reply needs a matching child named List/<BossId>; Find returns null
            // otherwise, and the later calls would then throw.
            foreach (var boss in rankData.BossDataList)
            {
                // Clamps negative HP to 0 in the reply object itself, so the bar, the percentage
                // and the Live and Dead flags never go below zero.
                boss.CurrentHp = boss.CurrentHp < 0 ? 0 : boss.CurrentHp;
                var parent = RankBossTrans.Find("List/" + boss.BossId);
                // For example, CurrentHp 250 and MaxHp 1000 give a bar value of 0.25 and the text
                // 25.00%.
                parent.Find("Hp/Bar").GetComponent<Slider>().value = boss.CurrentHp / (float) boss.MaxHp;
                parent.Find("Hp/Value").GetComponent<Text>().text = (boss.CurrentHp / (float) boss.MaxHp * 100).ToString("0.00") + "%";

                // Seconds until RunTime, measured against local time and truncated to an int. A
                // value of 0 or less selects the fled message and the Run marker.
                var leftTime = (int) (DateTime.Parse(boss.RunTime) - DateTime.Now).TotalSeconds;
                if (leftTime > 0)
                {
                    // Splits the seconds into hours, minutes and seconds; 3725 gives 1, 2 and 5.
                    parent.Find("Time").GetComponent<Text>().text = string.Format("刷新倒计时：{0}时{1}分{2}秒", leftTime / 3600,
                        leftTime % 3600 / 60, (leftTime % 3600) % 60);
                }
                else
                {
                    parent.Find("Time").GetComponent<Text>().text = "该BOSS已经逃跑!";
                }

                // The template is read only on first sight of a panel. Later calls format from the
                // cached text, because the label then holds an already formatted string with no
                // placeholder.
                if (!DescriptionFormats.ContainsKey(parent))
                    DescriptionFormats.Add(parent, parent.Find("Description").GetComponent<Text>().text);
                // RefreshTime is divided by 3600 in integer arithmetic, so 7200 fills the
                // placeholder with 2 and 5400 with 1.
                var str = string.Format(DescriptionFormats[parent], boss.RefreshTime / 3600);
                parent.Find("Description").GetComponent<Text>().text = str;

                parent.Find("Live").gameObject.SetActive(boss.CurrentHp > 0);
                parent.Find("Dead").gameObject.SetActive(boss.CurrentHp <= 0);
                parent.Find("Run").gameObject.SetActive(leftTime <= 0);

                // The Kill and Lucky panels are shared by all bosses, so they are filled only from
                // the selected boss's data.
                if (CurrentSelectBossId == boss.BossId)
                {
                    RankBossTrans.Find("Kill/Name").GetComponent<Text>().text =
                        string.IsNullOrEmpty(boss.KillerData.UserName) ? "暂无数据" : boss.KillerData.UserName;
                    // These amounts switch to the 万 form at 10,000; for example, 25,000 shows as
                    // 2.50万.
                    RankBossTrans.Find("Kill/Text").GetComponent<Text>().text = boss.KillerData.CurrencyAmount < 10000
                        ? boss.KillerData.CurrencyAmount.ToString()
                        : (boss.KillerData.CurrencyAmount / 10000f).ToString("#0.00") + "万";
                    if (!string.IsNullOrEmpty(boss.KillerData.Photo))
                    {
                        IEnumeratorTool.StartCoroutine(SetUserHeadImg(RankBossTrans.transform.Find("Kill/HeadImage").GetComponent<Image>(),boss.KillerData.Photo));
                    }
                    else
                    {
                        RankBossTrans.transform.Find("Kill/HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                            .Load<GameObject>("Prefabs/Image/" + 3.ToString()).GetComponent<SpriteRenderer>().sprite;
                    }



                    RankBossTrans.Find("Lucky/Name").GetComponent<Text>().text =
                        string.IsNullOrEmpty(boss.LuckyData.UserName) ? "暂无数据" : boss.LuckyData.UserName;
                    RankBossTrans.Find("Lucky/Text").GetComponent<Text>().text = boss.LuckyData.CurrencyAmount < 10000
                        ? boss.LuckyData.CurrencyAmount.ToString()
                        : (boss.LuckyData.CurrencyAmount / 10000f).ToString("#0.00") + "万";
                    if (!string.IsNullOrEmpty(boss.LuckyData.Photo))
                    {
                        IEnumeratorTool.StartCoroutine(SetUserHeadImg(RankBossTrans.transform.Find("Lucky/HeadImage").GetComponent<Image>(),boss.LuckyData.Photo));

                    }
                    else
                    {
                        RankBossTrans.transform.Find("Lucky/HeadImage").GetComponent<Image>().sprite =
                            ResourceMgr.BResources
                                .Load<GameObject>("Prefabs/Image/" + 3.ToString()).GetComponent<SpriteRenderer>()
                                .sprite;
                    }
                }

                if (boss.BossId == CurrentSelectBossId)
                {
                    parent.gameObject.SetActive(true);
                }
                else
                {
                    parent.gameObject.SetActive(false);
                }
            }

            // Hides the step buttons at the ends of the 1000 to 1002 range, matching the bounds in
            // their click handlers.
            RankBossTrans.Find("List/Pre").gameObject.SetActive(CurrentSelectBossId > 1000);
            RankBossTrans.Find("List/Next").gameObject.SetActive(CurrentSelectBossId < 1002);
        }

        /// <summary>
        /// Row callback for the boss list. Returning null for an index outside ShowBossRankDatas
        /// tells the list view there is no row there.
        /// </summary>
        LoopListViewItem2 OnBossGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= ShowBossRankDatas.Count)
                return null;
            RankData rankData = ShowBossRankDatas[index];
            // Rows can come back reused from the list view's pool, so every badge branch below
            // sets both the Seat image state and its text.
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            // Forgetting the row's old URL stops an unfinished download for its earlier occupant
            // from overwriting the head set below.
            HeadIcons.Remove(item.transform.Find("HeadImage").GetComponent<Image>());
            item.transform.Find("Seat").gameObject.SetActive(true);
            switch (rankData.Index)
            {
                case 1:
                    item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                    item.transform.Find("Seat").GetComponent<Image>().sprite =
                        ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                            .GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                    break;
                case 2:
                    item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                    item.transform.Find("Seat").GetComponent<Image>().sprite =
                        ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                            .GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                    break;
                case 3:
                    item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                    item.transform.Find("Seat").GetComponent<Image>().sprite =
                        ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                            .GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                    break;
                default:
                    item.transform.Find("Seat").GetComponent<Image>().enabled = false;
                    item.transform.Find("Seat/Text").GetComponent<Text>().enabled = true;
                    item.transform.Find("Seat/Text").GetComponent<Text>().text = rankData.Index.ToString();
                    break;
            }



            item.transform.Find("Name").GetComponent<Text>().text = rankData.UserName;
            item.transform.Find("Text").GetComponent<Text>().text =
                rankData.CurrencyAmount < 10000 ? rankData.CurrencyAmount.ToString() : (rankData.CurrencyAmount / 10000f).ToString("#0.00") + "万";
            // Damage uses a strict greater-than test, so exactly 10000 prints as 10000, while
            // 15000 prints as 1.50万.
            item.transform.Find("Damage").GetComponent<Text>().text = "伤害：" + (rankData.Damage > 10000 ? (rankData.Damage / 10000f).ToString("0.00") + "万" : rankData.Damage.ToString());
            if (!string.IsNullOrEmpty(rankData.Photo))
            {
                IEnumeratorTool.StartCoroutine(SetUserHeadImg(item.transform.Find("HeadImage").GetComponent<Image>(),rankData.Photo));

            }
            else
            {
                item.transform.Find("HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                    .Load<GameObject>("Prefabs/Image/" + 3).GetComponent<SpriteRenderer>().sprite;
            }
            return item;
        }
        /// <summary>
        /// Row callback for the currency list. The row layout is chosen by the record's
        /// CurrencyType: type 1 uses the j1 item icon and type 2 the z1 icon. Any other type leaves
        /// the row as NewListViewItem returned it.
        /// </summary>
        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= Products.Count)
            { return null; }
            RankData rankData = Products[index];

            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            HeadIcons.Remove(item.transform.Find("HeadImage").GetComponent<Image>());
            // Both type branches hide the 1 and 2 markers first and turn on only the one matching
            // rank 1 or 2, which clears markers left on a reused row.
            if (rankData.CurrencyType == 1)
            {
                item.transform.Find("Seat").gameObject.SetActive(true);
                item.transform.Find("1").gameObject.SetActive(false);
                item.transform.Find("2").gameObject.SetActive(false);
                switch (rankData.Index)
                {
                    case 1:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        item.transform.Find("1").gameObject.SetActive(true);
                        break;
                    case 2:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        item.transform.Find("2").gameObject.SetActive(true);
                        break;
                    case 3:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        break;
                    default:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = false;
                        item.transform.Find("Seat/Text").GetComponent<Text>().enabled = true;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = rankData.Index.ToString();
                        break;
                }
                item.transform.Find("Item").GetComponent<Image>().sprite =
                    ResourceMgr.BResources.Load<GameObject>("Prefabs/Items/j1").GetComponent<SpriteRenderer>().sprite;
                item.transform.Find("Name").GetComponent<Text>().text = rankData.UserName;
                item.transform.Find("Text").GetComponent<Text>().text =
                    rankData.CurrencyAmount < 10000000
                        ? rankData.CurrencyAmount.ToString()
                        : (rankData.CurrencyAmount / 10000f).ToString("#0.00") + "万";

                if (!string.IsNullOrEmpty(rankData.Photo))
                {
                    IEnumeratorTool.StartCoroutine(SetUserHeadImg(item.transform.Find("HeadImage").GetComponent<Image>(),rankData.Photo));

                }
                else
                {
                    item.transform.Find("HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                        .Load<GameObject>("Prefabs/Image/" + 3).GetComponent<SpriteRenderer>().sprite;
                }


            }

            if (rankData.CurrencyType == 2)
            {
                item.transform.Find("Seat").gameObject.SetActive(true);
                item.transform.Find("1").gameObject.SetActive(false);
                item.transform.Find("2").gameObject.SetActive(false);
                switch (rankData.Index)
                {
                    case 1:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        item.transform.Find("1").gameObject.SetActive(true);
                        break;
                    case 2:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        item.transform.Find("2").gameObject.SetActive(true);
                        break;
                    case 3:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = true;
                        item.transform.Find("Seat").GetComponent<Image>().sprite =
                            ResourceMgr.BResources.Load<GameObject>("Prefabs/Rank/" + rankData.Index.ToString())
                                .GetComponent<SpriteRenderer>().sprite;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = "";
                        break;
                    default:
                        item.transform.Find("Seat").GetComponent<Image>().enabled = false;
                        item.transform.Find("Seat/Text").GetComponent<Text>().enabled = true;
                        item.transform.Find("Seat/Text").GetComponent<Text>().text = rankData.Index.ToString();
                        break;
                }
                item.transform.Find("Item").GetComponent<Image>().sprite =
                    ResourceMgr.BResources.Load<GameObject>("Prefabs/Items/z1").GetComponent<SpriteRenderer>().sprite;
                item.transform.Find("Name").GetComponent<Text>().text = rankData.UserName;
                item.transform.Find("Text").GetComponent<Text>().text =
                    rankData.CurrencyAmount < 10000000
                        ? rankData.CurrencyAmount.ToString()
                        : (rankData.CurrencyAmount / 10000f).ToString("#0.00") + "万";

                if (!string.IsNullOrEmpty(rankData.Photo))
                {
                    IEnumeratorTool.StartCoroutine(SetUserHeadImg(item.transform.Find("HeadImage").GetComponent<Image>(),rankData.Photo));

                }
                else
                {
                    item.transform.Find("HeadImage").GetComponent<Image>().sprite = ResourceMgr.BResources
                        .Load<GameObject>("Prefabs/Image/" + 3).GetComponent<SpriteRenderer>().sprite;
                }
            }
            
            return item;
        }

        /// <summary>
        /// Each opening sends an empty Actor_GetRank request; the listener from Init then refreshes
        /// the window when the reply arrives.
        /// </summary>
        public override void Open()
        {
            base.Open();
            Actor_GetRank p2s = new Actor_GetRank();
            SessionComponent.Instance.Session.Send(p2s);
        }

        /// <summary>
        /// Loads a head sprite from a URL into an Image. A cached URL is applied at once; otherwise
        /// the texture is downloaded and the sprite is only assigned if HeadIcons still maps the
        /// Image to this URL. A failed request only logs the error and leaves the current sprite.
        /// </summary>
        IEnumerator SetUserHeadImg(Image image,string icon)
        {
            // Records this request as the latest for the Image, replacing any earlier URL, so an
            // older download that finishes later is ignored.
            HeadIcons[image] = icon;
            if (!UrlSprites.ContainsKey(icon))
            {
                UnityWebRequest webRequest = UnityWebRequestTexture.GetTexture(icon);

                yield return webRequest.SendWebRequest();

                if (webRequest.isHttpError || webRequest.isNetworkError)
                {
                    Debug.Log(webRequest.error);
                }
                else
                {

                    Texture2D texture = ((DownloadHandlerTexture) webRequest.downloadHandler).texture;
                    // The sprite covers the whole texture with a centred pivot.
                    var sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                    string current;
                    if (HeadIcons.TryGetValue(image, out current) && current == icon)
                        image.sprite = sprite;
                    // Checked again because another download of the same URL may have finished and
                    // cached its sprite during the wait; that avoids a duplicate-key Add.
                    if (!UrlSprites.ContainsKey(icon))
                    {
                        UrlSprites.Add(icon, sprite);
                    }
                }
                webRequest.Dispose();
            } else
            {
                // A cache hit is assigned directly, with no HeadIcons check, since it completes
                // without waiting.
                image.sprite = UrlSprites[icon];
            }

        }
    }
}
