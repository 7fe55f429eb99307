/*
 * Drives the in-game HUD window of the shooting map. It binds child widgets, wires button clicks
 * that mostly send Session requests, and registers DataListener handlers whose server replies
 * update the UI. Init runs once and does all the wiring. Open runs on each entry: it resets boss
 * mode, auto attack, the loading bar and the item counts, then requests red pocket and activity
 * data. The ChangeBossRound key switches between the normal and boss layouts. Cannon multiple
 * state lives in MapHelper.CannonMultipleInfos, and this window changes it only in the equip and
 * unlock reply handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using DG.Tweening;
using ETModel;
using Spine.Unity;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Networking;
using SuperScrollView;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under WinEnum.Win_Game together with the prefab path it is built from.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_Game, "Windows/UFlux/Game/Window_Game")]
    public class Window_Game : AWindow
    {
        [TransformPath("UpLeft/MenuBtn")] //菜单
        private Button btnMenu;

        [TransformPath("Down/Gold/Num")] //金币
        private Text textCoin;

        [TransformPath("Down/RedDiamond/Num")] //红钻
        private Text textRedDiamond;

        [TransformPath("Down/Gold/AddBtn")] //加金币
        private Button ChargeBtn;

        [TransformPath("Down/RedDiamond/AddBtn")] //加红钻
        private Button ExchangeBtn;

        [TransformPath("Down/PaoTaiBeiShu")] //炮台
        private Text textPaoTai;

        [TransformPath("Down/AddBtn")] //添加炮台倍数
        private Button btnAddPaoBei;

        [TransformPath("Down/ReduceBtn")] //减少炮台倍数
        private Button btnReducePaoBei;

        [TransformPath("GameInfo/1/Sum")] //信息
        private Text GameInfo1;

        [TransformPath("GameInfo/2/Sum")] //信息
        private Text GameInfo2;

        [TransformPath("GameInfo/3/Sum")] //信息
        private Text GameInfo3;

        [TransformPath("GameInfo/4/Sum")] //信息
        private Text GameInfo4;

        [TransformPath("GameInfo/5/Sum")] //信息
        private Text GameInfo5;

        /// <summary>
        /// Last five kill gold amounts, newest at index 0. GoldChangeSet creates it with five
        /// zeros, and both showScore and the AttackMonster handler index slots 0 to 4 directly, so
        /// it must hold five entries before either runs.
        /// </summary>
        private List<long> GoldLog;

        [TransformPath("MidRight/AutoAttackBtn")] 
        private Button AutoAttackBtn;
        
        [TransformPath("MidLeft/RedPocketProgressBar")]
        private Button btnRedPocket;

        [TransformPath("MidLeft/RedPocketProgressBar/Image")]
        private Image RedPocketProgress;

        [TransformPath("MidRight/KuangBaoBtn")] //狂暴道具
        public Button KuangBaoBtn;

        [TransformPath("MidRight/KuangBaoBtn/Num")]
        public Text KuangBaoItemCountText;

        [TransformPath("MidRight/KuangBaoBtn/CoolDownTime")]
        public Image KuangBaoCoolDownTimeImage;

        [TransformPath("MidRight/KuangBaoBtn/CoolDownTime/Time")]
        public Text KuangBaoCoolDownTimeText;

        [TransformPath("MidRight/BingDongBtn")] //冰冻道具
        public Button BingDongBtn;

        [TransformPath("MidRight/BingDongBtn/Num")]
        public Text BingDongItemCountText;

        [TransformPath("MidRight/BingDongBtn/CoolDownTime")]
        public Image BingDongCoolDownTimeImage;

        [TransformPath("MidRight/BingDongBtn/CoolDownTime/Time")]
        public Text BingDongCoolDownTimeText;

        [TransformPath("MidRight/SuoDingBtn")] //锁定道具
        public Button SuoDingBtn;

        [TransformPath("MidRight/SuoDingBtn/Num")]
        public Text SuoDingItemCountText;

        [TransformPath("MidRight/SuoDingBtn/CoolDownTime")]
        public Image SuoDingCoolDownTimeImage;

        [TransformPath("MidRight/SuoDingBtn/CoolDownTime/Time")]
        public Text SuoDingCoolDownTimeText;

        [TransformPath("MidRight/QiSheBtn")] //起舍道具
        public Button QiSheBtn;

        [TransformPath("MidRight/QiSheBtn/Num")]
        public Text QiSheItemCountText;

        [TransformPath("MidRight/QiSheBtn/CoolDownTime")]
        public Image QiSheCoolDownTimeImage;

        [TransformPath("MidRight/QiSheBtn/CoolDownTime/Time")]
        public Text QiSheCoolDownTimeText;

        [TransformPath("Boss")] //boss
        private Transform BossTrans;
        [TransformPath("NewUserActivity")]
        private Transform NewUserActivityTrans;
        #region boss排行榜

        [TransformPath("MidLeft/RankInfo/")] //boss排行榜
        private Transform RankInfoTrans;

        [TransformPath("MidLeft/RankInfo/ScrollView")]
        public LoopListView2 loopListView2;

        [TransformPath("MidLeft/RankInfo/Self")]
        private Transform SelfTrans;

        [TransformPath("MidLeft/RankInfo/RewardText")]
        private Text RewardText;

        /// <summary>
        /// Latest rank reply, kept so RefreshRankData can rebuild the list and the self row from
        /// it.
        /// </summary>
        private Actor_GetRank RankData;
        /// <summary>
        /// Rows of RankData.Boss filtered to the current boss and sorted by damage, highest first;
        /// OnGetItemByIndex reads rows from it by list index.
        /// </summary>
        private List<RankData> ShowRanks;
        /// <summary>
        /// False until the loop list has been initialised once; later refreshes only change the
        /// item count instead of initialising again.
        /// </summary>
        private bool _isLoopListViewInit;
        /// <summary>
        /// Sprites downloaded for head image URLs, keyed by URL, so each URL is fetched once and
        /// later rows reuse the sprite.
        /// </summary>
        private Dictionary<string, Sprite> UrlSprites;
        /// <summary>
        /// Last URL requested for each head Image. A finished download is applied only if the image
        /// still maps to that URL, which keeps recycled list items from showing a stale head.
        /// </summary>
        private Dictionary<Image, string> HeadIcons = new Dictionary<Image, string>();

        #endregion

        /// <summary>
        /// Whether the rank panel is slid out; toggled by btnRank and set to false in Init.
        /// </summary>
        private bool rankIsOpen;
        /// <summary>
        /// Set by the ChangeBossRound listener and cleared on exit; the boss countdown coroutines
        /// end at their next one second check after it turns false.
        /// </summary>
        private bool IsInBoss;
        [TransformPath("MidLeft/RankInfo/RankBtn")] //boss排行榜按钮
        private Button btnRank;

        [TransformPath("UpRight/HelpBtn")] //Boss支援按钮、
        private Button btnBossHelp;

        [TransformPath("ExitInfo")] //退出信息
        private Transform ExitTrans;

        [TransformPath("MidRight/UnLockBtn")] //炮台解锁
        private Transform PaoTaiUnLockBtn;

        /// <summary>
        /// Boss drop boxes currently on screen. Each object's name holds its item count so leaving
        /// boss mode can add them up.
        /// </summary>
        public List<GameObject> BoxGameObjects;
        /// <summary>
        /// Whether PaoTaiUnLockBtn is slid out to x = -180; the click toggle, the auto close
        /// coroutine and the unlock progress handler all read and write it.
        /// </summary>
        private bool PaoTaiUnLockBtnIsShow;
        [TransformPath("Loading")] //加载页面
        private Transform Loading;

        /// <summary>
        /// Id returned by IEnumeratorTool for the repeating boss voice coroutine, kept so leaving
        /// boss mode can stop it.
        /// </summary>
        private int CurrentAudioId;

        [TransformPath("UpLeft/MenuBtn/GlobalMessage")]
        private Transform GlobalMsgTrans;

        /// <summary>
        /// Template Text under the global message bar; each message scrolls a copy of it while the
        /// template itself stays in place.
        /// </summary>
        private Transform GlobalMessageText;
        /// <summary>
        /// Messages that arrived while another was scrolling; drained one at a time as each scroll
        /// finishes.
        /// </summary>
        private Queue<string> GlobalMessageQueue;
        /// <summary>
        /// True while a global message is scrolling, so new arrivals are queued instead of shown
        /// over it.
        /// </summary>
        private bool IsInShow;
        [TransformPath("MidRight/ZheKouLiBao/ZheKouLiBaoBtn")]
        private Button ZheKouLiBaoBtn;

        [TransformPath("Skill/BingDong/BingDongImage")]
        private Transform BingDongImage;

        [TransformPath("Skill/BingDong/BingDongAnimation")]
        private SkeletonGraphic BingDongAnimation;

        /// <summary>
        /// Activity level, red packet amount and experience progress drawn by
        /// SetNewUserActivityInfo. NextExp is 0 when no entry exists for the next level, which is
        /// drawn as full.
        /// </summary>
        private int CurrentLevel;
        private int CurrentRedPacket;
        private long CurrentExp;
        private long NextExp;
        public Window_Game(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            // Created here, before the listeners that add to them are registered.
            BoxGameObjects = new List<GameObject>();
            GlobalMessageQueue = new Queue<string>();
            UrlSprites = new Dictionary<string, Sprite>();
            // The scrolling text template is found once; the bar and both freeze visuals start
            // hidden until an event shows them.
            GlobalMessageText = GlobalMsgTrans.Find("Bg/Text");
            GlobalMsgTrans.gameObject.SetActive(false);
            BingDongImage.gameObject.SetActive(false);
            BingDongAnimation.gameObject.SetActive(false);
            // Global messages are shown only while the main layer's current view is Map and are
            // dropped otherwise; while one is scrolling, later ones wait in GlobalMessageQueue.
            DataListenerTools.AddListener<Actor_GlobalMessage>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.GlobalMessage, p =>
                {
                    if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Map))
                    {
                        return;
                    }
                    if (IsInShow)
                    {
                        GlobalMessageQueue.Enqueue(p.Info);
                        return;
                    }
                    ShowGlobalMessage(p.Info);
                });
            // Prepares GoldLog and the five info rows and registers the kill gold listener; this
            // has to happen before showScore can be called.
            GoldChangeSet();
            // A successful login reward reply hides ZhiShengButton; error replies leave it as it
            // is.
            DataListenerTools.AddListener<Actor_GetLoginReward>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.LoginReward, p =>
                {
                    if (p.Error == 0)
                    {
                        PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                    }
                   
                });
            ChargeBtn.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true,UILayer.Center);
            });
            ExchangeBtn.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Exchange, true,UILayer.Center);
            });
            // Top widgets are placed by screen aspect: y = base * (height / width) / 1.7786666.
            // For a 1080 x 2400 screen the ratio is about 2.2222, which gives about 1.2494 times
            // the base, so the boss panel sits near 1580. When height / width equals 1.7786666 the
            // base value is used unchanged.
            BossTrans.transform.localPosition = new Vector3(0, 1265 * ((float)Screen.height / (float)Screen.width) / 1.7786666f, 0);
            NewUserActivityTrans.transform.localPosition = new Vector3(-170, 1250 * ((float)Screen.height / (float)Screen.width) / 1.7786666f, 0);
            btnMenu.transform.parent.transform.localPosition = new Vector3(btnMenu.transform.parent.localPosition.x, 1092 * ((float)Screen.height / (float)Screen.width) / 1.7786666f, btnMenu.transform.parent.localPosition.z);
            btnBossHelp.transform.parent.transform.localPosition = new Vector3(btnBossHelp.transform.parent.localPosition.x, 900 * ((float)Screen.height / (float)Screen.width) / 1.7786666f, btnBossHelp.transform.parent.localPosition.z);
            // The menu button only toggles its Menu child; each menu entry below also hides Menu
            // after acting.
            btnMenu.onClick.AddListener(() =>
            {
                var menu = btnMenu.transform.Find("Menu");
                menu.gameObject.SetActive(!menu.gameObject.activeSelf);
            });
            btnMenu.transform.Find("Menu/Setting").GetComponent<Button>().onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Setting, true, UILayer.Center);
                btnMenu.transform.Find("Menu").gameObject.SetActive(false);
            });
            btnMenu.transform.Find("Menu/Exit").GetComponent<Button>().onClick.AddListener(() =>
            {
                ExitTrans.gameObject.SetActive(true);
                btnMenu.transform.Find("Menu").gameObject.SetActive(false);
            });
            btnMenu.transform.Find("Menu/Help").GetComponent<Button>().onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Help, true,UILayer.Center);
                btnMenu.transform.Find("Menu").gameObject.SetActive(false);
            });
            // Wires the exit panel buttons and hides the panel.
            ExitInfoInit();
            // Tapping the cannon multiple text toggles the level list and rebuilds it on every
            // tap, so the entries match MapHelper.CannonMultipleInfos at that moment.
            textPaoTai.transform.GetComponent<Button>().onClick.AddListener(() =>
            {
                Transform.Find("Down/Scroll View").gameObject.SetActive(!Transform.Find("Down/Scroll View").gameObject.activeSelf);
                PaoTaiInfoInit(Transform.Find("Down/Scroll View/Viewport/Content"));
            });
            // Registers the unlock progress listener and the level up and ZhiShengButton buttons,
            // and sets ZhiShengButton from the current highest unlocked level.
            PaoTaiLevelUpInfoInit();

            // Gold is shortened in three bands: under 10000 it is shown as is; under 100000000 it
            // is divided by 10000 with two decimals and 万; otherwise it is divided by 100000000
            // with 亿. For 123456 this gives 12.35万; the division is done in float.
            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateGold"), Msg.UpdateGold, obj =>
            {
                Actor_UpdateUserGold actor = obj as Actor_UpdateUserGold;
                textCoin.text = actor.AllGold < 10000 ? actor.AllGold.ToString() : actor.AllGold < 100000000 ? (actor.AllGold / (10000f)).ToString("#0.00") + "万" : (actor.AllGold / (100000000f)).ToString("#0.00") + "亿";
            });

            // Uses the same three band shortening as gold; 250000000 shows as 2.50亿.
            DataListenerTools.AddListener(DataListenerServer.GetService("UpdateRedDiamond"), Msg.UpdateRedDiamond,
                s =>
                {
                    Actor_UpdateUserRedDiamond obj = s as Actor_UpdateUserRedDiamond;
                    textRedDiamond.text = obj.AllRedDiamond < 10000 ? obj.AllRedDiamond.ToString() : obj.AllRedDiamond < 100000000 ? (obj.AllRedDiamond / (10000f)).ToString("#0.00") + "万" : (obj.AllRedDiamond / (100000000f)).ToString("#0.00") + "亿";
                });
            // Looks for the entry whose CannonMultipleId is one above the equipped one. With no
            // such entry nothing is sent, and a locked one gives a tip. Otherwise only a request
            // is sent; the display changes when onEquipCannonMultiple receives the reply.
            btnAddPaoBei.onClick.AddListener(() =>
            {
                var current = MapHelper.GetEquipedCannonMultipleInfo();
                CannonMultipleInfo target = null;
                foreach (var info_sta in MapHelper.CannonMultipleInfos)
                {
                    if (info_sta.CannonMultipleId == current.CannonMultipleId + 1)
                    {
                        target = info_sta;
                        break;
                    }
                }
                if (target != null)
                {
                    if (!target.IsUnLock)
                    {
                        FlyingComponent.Instance.ShowTips("下个等级炮台尚未解锁，无法切换");
                        return;
                    }
                    SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip() {CannonMultipleId = target.CannonMultipleId});
                }
            });
            // Mirror of the add button using id minus one; at the lowest id no entry matches and
            // the click does nothing.
            btnReducePaoBei.onClick.AddListener(() =>
            {
                var current = MapHelper.GetEquipedCannonMultipleInfo();
                CannonMultipleInfo target = null;
                foreach (var info_sta in MapHelper.CannonMultipleInfos)
                {
                    if (info_sta.CannonMultipleId == current.CannonMultipleId - 1)
                    {
                        target = info_sta;
                        break;
                    }
                }
                if (target != null)
                {
                    if (!target.IsUnLock)
                    {
                        FlyingComponent.Instance.ShowTips("下个等级炮台尚未解锁，无法切换");
                        return;
                    }
                    SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip() { CannonMultipleId = target.CannonMultipleId });
                }
            });
            // Equip and unlock replies go to the handlers at the end of the class, which update
            // MapHelper state and the list.
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipCannonMultiple, onEquipCannonMultiple);
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockCannonMultiple, onUnLockCannonMultipe);
            // Hands the coin label transform to FlyingComponent once the label is bound.
            FlyingComponent.Instance.CoinTrans = textCoin.transform;
            // Toggles the Open marker, then publishes its new state on AutoAttackChange; every
            // SetData on this key in the class is preceded by AddData for the same key.
            AutoAttackBtn.onClick.AddListener(() =>
            {
                var image = AutoAttackBtn.transform.Find("Open");
                image.gameObject.SetActive(!image.gameObject.activeSelf);
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, image.gameObject.activeSelf, true);
            });
            // Auto attack starts shown as off. The listener below keeps the marker in step with
            // any value published on AutoAttackChange, including the values set by item use, exit
            // and Open.
            AutoAttackBtn.transform.Find("Open").gameObject.SetActive(false);
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, p =>
            {
                AutoAttackBtn.transform.Find("Open").gameObject.SetActive((bool)p);
            });
            // Both the local and the server progress messages redraw from
            // RedPacketComponent.Instance.TotalFireCount; the payload is not read.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPocketProgressClient, p =>
            {
                ShowRedPocketProgressUI();
            });
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgressEx, p =>
            {
                ShowRedPocketProgressUI();
            });
            btnRedPocket.onClick.AddListener(OnRedDiamondClick);
            // Stores the whole bag in BagComponent and redraws the four counts; ids 101, 102, 104
            // and 103 feed the KuangBao, BingDong, SuoDing and QiShe labels in that order.
            DataListenerTools.AddListener<RepeatedField<ItemInfo>>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo, data =>
            {
                BagComponent.Instance.ItemInfos = data;
                Debug.Log("收到背包消息");
                KuangBaoItemCountText.text = BagComponent.Instance.GetItemNumByItemId(101).ToString();
                BingDongItemCountText.text = BagComponent.Instance.GetItemNumByItemId(102).ToString();
                SuoDingItemCountText.text = BagComponent.Instance.GetItemNumByItemId(104).ToString();
                QiSheItemCountText.text = BagComponent.Instance.GetItemNumByItemId(103).ToString();
            });
            // On success each item id starts its effect and a 20 second cooldown overlay on its
            // own button, then the bag is requested again so the counts refresh. Failures only
            // show the reply message.
            DataListenerTools.AddListener<Actor_UseItem>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.UseItem, data =>
                {
                    if (data.Error == 0)
                    {
                        FlyingComponent.Instance.ShowTips(data.Message);
                        if (data.ItemId == 101)
                        {
                            Game.Scene.GetComponent<LeanTouchComponent>().StartKuangBao((int)data.Value);
                            IEnumeratorTool.StartCoroutine(OnCoolDownCtrl(KuangBaoCoolDownTimeImage, KuangBaoCoolDownTimeText, 20));
                            // Using item 101 also turns auto attack on through the shared
                            // AutoAttackChange key.
                            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true, true);
                        }

                        if (data.ItemId == 102)
                        {
                            Game.Scene.GetComponent<PlaneComponent>().StartBingDong((int)data.Value);
                            IEnumeratorTool.StartCoroutine(OnCoolDownCtrl(BingDongCoolDownTimeImage, BingDongCoolDownTimeText, 20));
                            // The freeze animation plays first; OnBingDongAnimation swaps it for
                            // the static image and hides that once data.Value seconds have passed
                            // in total.
                            BingDongAnimation.gameObject.SetActive(true);
                            BingDongAnimation.AnimationState?.SetAnimation(0, "1",false);
                            IEnumeratorTool.StartCoroutine(OnBingDongAnimation((int)data.Value));
                            
                        }

                        if (data.ItemId == 103)
                        {
                            Game.Scene.GetComponent<LeanTouchComponent>().StartQiShe((int)data.Value);
                            IEnumeratorTool.StartCoroutine(OnCoolDownCtrl(QiSheCoolDownTimeImage, QiSheCoolDownTimeText, 20));
                        }

                        if (data.ItemId == 104)
                        {
                            // Item 104 only starts the cooldown here; no effect call is made for
                            // it in this window.
                            IEnumeratorTool.StartCoroutine(OnCoolDownCtrl(SuoDingCoolDownTimeImage, SuoDingCoolDownTimeText, 20));
                        }
                        BagComponent.Instance.GetBagInfos();
                    }
                    else
                    {
                        FlyingComponent.Instance.ShowTips(data.Message);
                    }
                });
            KuangBaoBtn.onClick.AddListener(OnKuangBaoBtnClick);
            BingDongBtn.onClick.AddListener(OnBingDongBtnClick);
            SuoDingBtn.onClick.AddListener(OnSuoDingBtnClick);
            QiSheBtn.onClick.AddListener(OnQiSheBtnClick);
            // The value true enters boss mode: it sends a rank request, swaps the side buttons for
            // the rank panel and help button, sets up the boss panel, starts boss music, clears
            // leftover boxes without reward and starts the repeating voice. The value false
            // restores the normal layout and pays out boxes still on screen.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound, p =>
            {
                if ((bool)p)
                {
                    IsInBoss = true;
                    SessionComponent.Instance.Session.Send(new Actor_GetRank());
                    BossTrans.gameObject.SetActive(true);
                    NewUserActivityTrans.gameObject.SetActive(false);
                    Transform.Find("UpRight/Task").gameObject.SetActive(false);
                    Transform.Find("MidRight/BingDongBtn").gameObject.SetActive(false);
                    Transform.Find("MidLeft/Btn1").gameObject.SetActive(false);
                    Transform.Find("MidLeft/Btn2").gameObject.SetActive(false);
                    Transform.Find("MidLeft/Btn3").gameObject.SetActive(false);
                    Transform.Find("MidLeft/RankInfo").gameObject.SetActive(true);
                    Transform.Find("UpRight/HelpBtn").gameObject.SetActive(true);
                    SetBossUI();
                    WorldBossComponent.Instance.IsInBoss = true;
                    SoundComponent.Instance.PlayMusic("Prefabs/Audio/" + (WorldBossComponent.Instance.BossId).ToString() + "bgm");
                    // Walks backwards so that removing from BoxGameObjects never skips an element.
                    for (int i = BoxGameObjects.Count - 1; i >= 0; i--)
                    {
                        GameObject go = BoxGameObjects[i];
                        BoxGameObjects.Remove(go);
                        Object.DestroyImmediate(go);
                    }
                    // The voice clip plays once now and then every 20 seconds through OnShowAudio;
                    // its id is saved so the false branch can stop it.
                    SoundComponent.Instance.PlayClip("Prefabs/Audio/boss" + (WorldBossComponent.Instance.BossId).ToString(), 1);
                    CurrentAudioId = IEnumeratorTool.StartCoroutine(OnShowAudio("Prefabs/Audio/boss" + (WorldBossComponent.Instance.BossId).ToString()));
                }
                else
                {
                    IsInBoss = false;
                    BossTrans.gameObject.SetActive(false);
                    NewUserActivityTrans.gameObject.SetActive(true);
                    Transform.Find("UpRight/Task").gameObject.SetActive(false);
                    Transform.Find("MidRight/BingDongBtn").gameObject.SetActive(true);
                    Transform.Find("MidLeft/Btn1").gameObject.SetActive(true);
                    Transform.Find("MidLeft/Btn2").gameObject.SetActive(true);
                    Transform.Find("MidLeft/Btn3").gameObject.SetActive(true);
                    Transform.Find("MidLeft/RankInfo").gameObject.SetActive(false);
                    Transform.Find("UpRight/HelpBtn").gameObject.SetActive(false);
                    WorldBossComponent.Instance.IsInBoss = false;
                    SoundComponent.Instance.PlayMusic("Prefabs/Audio/gamebgm");
                    // Each box's name is its item count, so boxes named 3 and 5 give one
                    // ShowItemGet(1, 8) before they are destroyed.
                    var count = 0;
                    foreach (var boxGameObject in BoxGameObjects)
                    {
                        count += int.Parse(boxGameObject.name);
                    }
                    if (count > 0)
                    {
                        ItemGetComponent.Instance.ShowItemGet(1, count);
                    }
                    // Stops the voice loop, whose own check of IsInBoss happens only once per 20
                    // second wait.
                    IEnumeratorTool.StopCoroutine(CurrentAudioId);
                    for (int i = BoxGameObjects.Count - 1; i >= 0; i--)
                    {
                        GameObject go = BoxGameObjects[i];
                        BoxGameObjects.Remove(go);
                        Object.DestroyImmediate(go);
                    }
                }
            });
            // Each drop message spawns a clickable box copied from Boss/Box/Base, shifted by
            // RandomHelper.RandomNumber(-200, 200) across and RandomHelper.RandomNumber(-300, 300)
            // up or down; only the first DropItems entry is used. Percent and kill drops are shown
            // right away, then the rank is requested and the boss bar is redrawn.
            DataListenerTools.AddListener<Actor_AttackMonster>(DataListenerComponent.Instance.CustomDataListenerServer, Msg.BossDrop, drop =>
            {
                if (drop.DropItems.Count > 0)
                {
                    Transform ui = Transform.Find("Boss/Box/Base");
                    Transform newgo = Object.Instantiate(ui);
                    newgo.SetParent(ui.parent);
                    newgo.localScale = new Vector3(0.8f,0.8f,0.8f);
                    newgo.localPosition = ui.localPosition + new Vector3(RandomHelper.RandomNumber(-200, 200), RandomHelper.RandomNumber(-300, 300), 0);
                    // Clears the clone's click handlers before adding its own claim handler.
                    newgo.GetComponent<Button>().onClick.RemoveAllListeners();
                    var itemid = drop.DropItems[0].ItemId;
                    var itemnum = drop.DropItems[0].Num;
                    // Claiming removes the box from BoxGameObjects first, so a later exit payout
                    // does not count it again.
                    newgo.GetComponent<Button>().onClick.AddListener(() => {
                        BoxGameObjects.Remove(newgo.gameObject);
                        ItemGetComponent.Instance.ShowItemGet((int)itemid, (int)itemnum);
                        newgo.gameObject.SetActive(false);
                        UnityEngine.Object.DestroyImmediate(newgo.gameObject);
                    });
                    newgo.gameObject.SetActive(true);
                    // The count stored as the name is what the boss exit branch adds up.
                    newgo.name = itemnum.ToString();
                    BoxGameObjects.Add(newgo.gameObject);
                }
                if (drop.PercentDropItems.Count > 0)
                {
                    ItemGetComponent.Instance.ShowItemGet((int)drop.PercentDropItems[0].ItemId, (int)drop.PercentDropItems[0].Num, true);
                }
                if (drop.KillDropItems.Count > 0)
                {
                    ItemGetComponent.Instance.ShowItemGet((int)drop.KillDropItems[0].ItemId, (int)drop.KillDropItems[0].Num, false, true);
                }
                SessionComponent.Instance.Session.Send(new Actor_GetRank());
                RefreshBossUI();
            });
            // Keeps the reply and rebuilds the rank list and self row.
            DataListenerTools.AddListener<Actor_GetRank>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Rank,
                p =>
                {
                    RankData = p;
                    RefreshRankData();
                });
            // The rank panel starts folded at x = -215, and btnRank switches it between -215 and
            // 127.
            rankIsOpen = false;
            RankInfoTrans.localPosition = new Vector3(-215, -6, 0);
            btnRank.onClick.AddListener(() =>
            {
                rankIsOpen = !rankIsOpen;
                if (rankIsOpen)
                {
                    RankInfoTrans.localPosition = new Vector3(127, -6, 0);
                }
                else
                {
                    RankInfoTrans.localPosition = new Vector3(-215, -6, 0);
                }
            });
            // Opening the help details also starts a 5 second timer that hides them; closing them
            // does not stop that timer.
            ActionHelper.Add(btnBossHelp.onClick, () =>
            {
                Transform dataInfo = btnBossHelp.transform.Find("Data");
                if (!dataInfo.gameObject.activeSelf)
                {
                    IEnumeratorTool.StartCoroutine(OnCloseBossHelp(dataInfo));
                }
                dataInfo.gameObject.SetActive(!dataInfo.gameObject.activeSelf);
            });
            // The three helper buttons pass 1, 2 and 3 as the VIP level they need, which
            // OnBossHelpBtnClick checks.
            Transform.Find("MidLeft/Btn1").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnBossHelpBtnClick(1);
            });
            Transform.Find("MidLeft/Btn2").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnBossHelpBtnClick(2);
            });
            Transform.Find("MidLeft/Btn3").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnBossHelpBtnClick(3);
            });
            DataListenerTools.AddListener<Actor_GameBossHelp>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GameBossHelp, OnBossHelpBtnClickResponse);
            // Slides the unlock panel to x = -180 or back to 0 over 0.3 seconds; opening it also
            // schedules an automatic close after 3 seconds.
            PaoTaiUnLockBtn.transform.GetComponent<Button>().onClick.AddListener(() =>
            {
                PaoTaiUnLockBtnIsShow = !PaoTaiUnLockBtnIsShow;
                if (!PaoTaiUnLockBtnIsShow)
                {
                    PaoTaiUnLockBtn.transform.DOLocalMoveX(0, 0.3f);
                }
                else
                {
                    PaoTaiUnLockBtn.transform.DOLocalMoveX(-180, 0.3f);
                    IEnumeratorTool.StartCoroutine(OnShowPaiTaiUnlockInfo());
                }
            });
            Loading.gameObject.SetActive(false);


            // The discount window opens only after ChargeComponent has its charge model; before
            // that a retry tip is shown.
            ZheKouLiBaoBtn.onClick.AddListener(() =>
            {
                if (ChargeComponent.Instance.GameChargeModel == null)
                {
                    FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                    return;
                }
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true,UILayer.Center);
            });
            // Registers the widgets that novice guide steps 4 to 12 point at; no step action is
            // given.
            NoviceComponent.Instance.SetStepGameObjectAndAction(4, Transform.Find("NoviceGo").gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(5, Transform.Find("MidLeft/RedPocketProgressBar").gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(6, Transform.Find("MidRight/AutoAttackBtn").gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(7, btnAddPaoBei.gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(8, Transform.Find("MidLeft/RedPocketProgressBar").gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(10, ExchangeBtn.transform.gameObject, null);
            NoviceComponent.Instance.SetStepGameObjectAndAction(12, NewUserActivityTrans.transform.Find("InfoBtn").gameObject, null);
            // Shows only the loading title whose 1000 wide band holds the channel id: title i
            // covers i*1000 up to (i+1)*1000 - 1, so channel 3025 shows title 3 and hides the
            // others. Missing titles are skipped, and ids below 1000 or from 21000 up show none.
            int channelId = LoginHelper.GetChannelId();
            for (int i = 1; i <= 20; i++)
            {
                Transform title = Transform.Find("Loading/TitleList/" + i.ToString());
                if (title == null)
                {
                    continue;
                }
                var start = i * 1000;
                var end = (i + 1) * 1000;
                if (channelId >= start && channelId < end)
                {
                   title.gameObject.SetActive(true);
                }
                else
                {
                    title.gameObject.SetActive(false);
                }
            }

            // A full cannon info reply rebuilds the level list and sets ZhiShengButton. It is
            // hidden when there is no unlocked entry or once the highest unlocked level reaches
            // 5000, and shown below that.
            DataListenerTools.AddListener<Actor_GetCannonMultipleInfo>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.CannonMultipleInfos, p =>
            {
                PaoTaiInfoInit(Transform.Find("Down/Scroll View/Viewport/Content"));
                var info = MapHelper.CannonMultipleMaxUnloCkInfo();
                if (info == null)
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                    return;
                }
                Debug.Log("maxPaoTai:" + info.Level);
                if (info.Level < 5000)
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(true);
                }
                else
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                }
            });
            // A level up notice asks for fresh activity data. When a red packet is included, it
            // also shows the Click marker until InfoBtn is pressed.
            DataListenerTools.AddListener<Actor_NewUserActivityRewardNotify>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.NewUserActivityRewardNotify, p =>
                {
                    SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivity());
                    if (p.HasRedPacket)
                    {
                        NewUserActivityTrans.transform.Find("Click").gameObject.SetActive(true);
                    }
                    FlyingComponent.Instance.ShowTips("机长,你的活动等级提升啦！");
                });
            // NextExp is the Exp of the entry whose Level is one above p.Level. If no such entry
            // is found it is 0, and SetNewUserActivityInfo then shows 100 percent.
            DataListenerTools.AddListener<Actor_GetNewUserActivity>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.GetNewUserActivity, p =>
                {
                    var target = p.Level + 1;
                    NewUserActivityData nextInfo = null;
                    foreach (var info in p.NewUserActivitys)
                    {
                        if (info.Level == target)
                        {
                            nextInfo = info;
                            break;
                        }
                    }

                    var nextInfoExp = nextInfo == null ? 0 : nextInfo.Exp;
                    CurrentExp = p.Exp;
                    CurrentLevel = p.Level;
                    CurrentRedPacket = p.RedPacket;
                    NextExp = nextInfoExp;
                    SetNewUserActivityInfo();
                });
            // Adds the locally published experience gain to CurrentExp without waiting for the
            // server, then redraws.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer,
                Msg.C2C_UpdateNewUserActivityExp, p =>
                {
                    var value = (long) p;
                    CurrentExp = CurrentExp + value;
                    SetNewUserActivityInfo();
                });
            NewUserActivityTrans.transform.Find("InfoBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                NewUserActivityTrans.transform.Find("Click").gameObject.SetActive(false);
                UIManager.Inst.ShowWindow(WinEnum.Win_NewUserActivity, true,UILayer.Center);
            });
            // A second listener on the same message hides the activity once the local time reaches
            // ExpiredTime as parsed by DateTime.Parse.
            DataListenerTools.AddListener<Actor_GetNewUserActivity>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivity, p =>
            {
                if (DateTime.Now >= DateTime.Parse(p.ExpiredTime))
                {
                    NewUserActivityTrans.gameObject.SetActive(false); 
                }
                else
                {
                    NewUserActivityTrans.gameObject.SetActive(true);
                }
            });
        }

        /// <summary>
        /// Redraws the activity panel from the four cached values. The percent is truncated to one
        /// decimal: CurrentExp 1234 of NextExp 10000 gives 0.1234, which becomes 123 after scaling
        /// by 1000 and truncating, and then 12.3%. Experience above the next level's requirement is
        /// clamped to 100%.
        /// </summary>
        private void SetNewUserActivityInfo()
        {
            NewUserActivityTrans.Find("Lv").GetComponent<Text>().text = "Lv." + CurrentLevel.ToString();
            NewUserActivityTrans.Find("Text").GetComponent<Text>().text = "红包" + CurrentRedPacket.ToString() + "元";
            if (NextExp > 0)
            {
                double percent = CurrentExp / (double) NextExp;
                if (percent > 1)
                {
                    percent = 1;
                }
                NewUserActivityTrans.Find("Percent").GetComponent<Text>().text = (((int) (percent * 100 * 10)) / 10f).ToString() + "%";
                NewUserActivityTrans.Find("ExpBar").GetComponent<Slider>().value = float.Parse(percent.ToString());
            }
            else
            {
                NewUserActivityTrans.Find("Percent").GetComponent<Text>().text = "100%";
                NewUserActivityTrans.Find("ExpBar").GetComponent<Slider>().value = 1;
            }
        }

        /// <summary>
        /// Runs alongside the freeze effect: 1.5 seconds of animation, then the static image for
        /// the rest; with value 10 the image shows for 8.5 seconds.
        /// </summary>
        private IEnumerator OnBingDongAnimation(int value)
        {
            yield return new WaitForSeconds(1.5f);
            BingDongAnimation.gameObject.SetActive(false);
            BingDongImage.gameObject.SetActive(true);
            yield return new WaitForSeconds(value-1.5f);
            BingDongImage.gameObject.SetActive(false);
        }
        /// <summary>
        /// Replays the boss voice every 20 seconds. IsInBoss is read before each wait, so the loop
        /// ends at the first check after boss mode is left, unless it is stopped earlier.
        /// </summary>
        private IEnumerator OnShowAudio(string v)
        {
            while (WorldBossComponent.Instance.IsInBoss)
            {
                yield return new WaitForSeconds(20f);
                SoundComponent.Instance.PlayClip(v);
            }
        }

        /// <summary>
        /// Auto close for the unlock panel: after 3 seconds it slides back to x = 0 and the shown
        /// flag is cleared.
        /// </summary>
        private IEnumerator OnShowPaiTaiUnlockInfo()
        {
            yield return new WaitForSeconds(3f);
            PaoTaiUnLockBtn.transform.DOLocalMoveX(0, 0.3f);
            PaoTaiUnLockBtnIsShow = false;
        }
        
        /// <summary>
        /// Progress replies fill the slider with CurrentDamage / FocusDamage. Only a percent
        /// strictly above 100 switches to the ready state. For example, 1200 of 1000 gives 120,
        /// which is clamped to 100; it shows the unlock texts and slides the panel out if it is
        /// hidden. Exactly 1000 of 1000 shows 当前进度100% instead.
        /// </summary>
        private void PaoTaiLevelUpInfoInit()
        {
            DataListenerTools.AddListener<Actor_PaoTaiUnLockPercent>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.PaoTaiUnLockInfo, p =>
                {
                    PaoTaiUnLockBtn.transform.Find("CurrentLevel").GetComponent<Text>().text = p.NextLevel.ToString();
                    PaoTaiUnLockBtn.transform.Find("Slider").GetComponent<Slider>().value = p.CurrentDamage / (float)p.FocusDamage;
                    var value = (int)(((float)p.CurrentDamage / p.FocusDamage) * 100);
                    if (value > 100)
                    {
                        value = 100;
                        PaoTaiUnLockBtn.transform.Find("CurrentLevel").GetComponent<Text>().text = "可解锁";
                        PaoTaiUnLockBtn.transform.Find("Slider/Value").GetComponent<Text>().text = "点击解锁新炮台";
                        PaoTaiUnLockBtn.transform.Find("TipsNotice").gameObject.SetActive(true);
                        if (!PaoTaiUnLockBtnIsShow)
                        {
                            PaoTaiUnLockBtn.transform.DOLocalMoveX(-180, 0.3f);
                            PaoTaiUnLockBtnIsShow = true;
                        }
                    }
                    else
                    {
                        PaoTaiUnLockBtn.transform.Find("Slider/Value").GetComponent<Text>().text = "当前进度" + value.ToString() + "%";
                        PaoTaiUnLockBtn.transform.Find("TipsNotice").gameObject.SetActive(false);
                    }
                });
            // Listeners are cleared before adding so a second call does not stack click handlers.
            // The level up button asks to unlock the id one above the highest unlocked entry; if
            // there is none, nothing is sent.
            PaoTaiUnLockBtn.transform.Find("LevelUpBtn").GetComponent<Button>().onClick.RemoveAllListeners();
            PaoTaiUnLockBtn.transform.Find("LevelUpBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                var current = MapHelper.CannonMultipleMaxUnloCkInfo();
                CannonMultipleInfo target = null;
                foreach (var info_sta in MapHelper.CannonMultipleInfos)
                {
                    if (info_sta.CannonMultipleId == current.CannonMultipleId + 1)
                    {
                        target = info_sta;
                        break;
                    }
                }
                if (target != null)
                {
                    SessionComponent.Instance.Session.Send(new Actor_CannonMultipleUnLock() { CannonMultipleId = target.CannonMultipleId });
                }
            });
            // Same ZhiShengButton rule as the cannon info reply: shown only while an unlocked
            // entry exists and its level is below 5000.
            var info = MapHelper.CannonMultipleMaxUnloCkInfo();
            if (info == null)
            {
                PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
            }
            else
            {
                Debug.Log("maxPaoTai:" + info.Level);
                if (info.Level < 5000)
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(true);
                }
                else
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                }
            }
            // ZhiShengButton opens the level up window.
            PaoTaiUnLockBtn.transform.Find("ZhiShengButton").GetComponent<Button>().onClick.RemoveAllListeners();
            PaoTaiUnLockBtn.transform.Find("ZhiShengButton").GetComponent<Button>().onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_PaoBeiLevelUp, true,UILayer.Center);
            });
        }

        /// <summary>
        /// Fills the list under par, whose children are named 1, 2, 3 and so on to match infos
        /// index + 1; each child's listeners are cleared first. Equipped entries are blue with (当前)
        /// and not clickable, other unlocked ones are black and send an equip request, and locked
        /// ones are red and show a tip. The unlock panel is hidden once any unlocked level reaches
        /// 10000.
        /// </summary>
        private void PaoTaiInfoInit(Transform par)
        {
            var infos = MapHelper.CannonMultipleInfos;
            long currentMax = 1;
            for (int i = 0; i < infos.Count; i++)
            {
                var item = par.transform.Find((i + 1).ToString());
                item.GetComponent<Button>().onClick.RemoveAllListeners();
                if (infos[i].IsUnLock)
                {
                    if (infos[i].IsEquip)
                    {
                        item.Find("Text").GetComponent<Text>().text = infos[i].Level.ToString() + "(当前)";
                        item.Find("Text").GetComponent<Text>().color = Color.blue;
                    }
                    else
                    {
                        item.Find("Text").GetComponent<Text>().text = infos[i].Level.ToString();
                        item.Find("Text").GetComponent<Text>().color = Color.black;

                        // The id is copied into a local so each closure sends its own entry's id.
                        var id = infos[i].CannonMultipleId;
                        item.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip() { CannonMultipleId = id });
                        });
                    }
                    if (currentMax < infos[i].Level)
                    {
                        currentMax = infos[i].Level;
                    }
                }
                else
                {
                    item.Find("Text").GetComponent<Text>().text = "未解锁";
                    item.Find("Text").GetComponent<Text>().color = Color.red;
                    item.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        FlyingComponent.Instance.ShowTips("继续游戏即可解锁哦~");
                    });
                }
            }
            // currentMax starts at 1, so with nothing unlocked the panel stays shown; with levels
            // 1, 10 and 100 unlocked the maximum is 100 and it also stays shown.
            PaoTaiUnLockBtn.gameObject.SetActive(currentMax < 10000);
        }

        /// <summary>
        /// The exit panel starts hidden. Its exit button turns auto attack off, then runs the
        /// loading bar. Only after that does it clear the map, reset the boss, report leaving to
        /// the server, publish ChangeBossRound false and return to the Lobby view.
        /// </summary>
        private void ExitInfoInit()
        {
            ExitTrans.gameObject.SetActive(false);
            //退出
            ExitTrans.transform.Find("ExitBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false, true);
                ShowLoading(()=>{
                    ExitTrans.gameObject.SetActive(false);
                    Game.Scene.GetComponent<PlaneComponent>().ClearAllPlane(999999);
                    Game.Scene.GetComponent<FireComponent>().ClearAllBullet();
                    WorldBossComponent.Instance.Reset();
                    Game.Scene.GetComponent<PlaneComponent>().ClearGroup();
                    IsInBoss = false;
                    SessionComponent.Instance.Session.Send(new Actor_ExitMapRefresh());
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound);
                    // Publishing false runs the boss listener's exit branch, which pays out and
                    // destroys any boxes left on screen.
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound, false, true);
                    ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Lobby);
                    // The native call comes after navigation has begun, and any exception it
                    // throws is ignored.
                    try
                    {
                        LoginHelper.CallJavaFunc("onExitGame");
                    }
                    catch (Exception)
                    {
                    }
                });
            });
            ExitTrans.transform.Find("ContinueBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                ExitTrans.gameObject.SetActive(false);
            });
            ExitTrans.transform.Find("ChaoZhiShouChong/ChaoZhiShouChongBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_FirstCharge, true, UILayer.Center);
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
            });
            ExitTrans.transform.Find("ZheKouLiBao/ZheKouLiBaoBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (ChargeComponent.Instance.GameChargeModel == null)
                {
                    FlyingComponent.Instance.ShowTips("数据拉取中，请稍后重试");
                    return;
                }
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true,UILayer.Center);
            });
            // The welfare entries each open Win_FuLi and then send ShowFuLi with a page string; in
            // the order wired here these are 4, 1, 3, 2 and 5.
            ExitTrans.transform.Find("CunQianGuan/CunQianGuanBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowFuLi, "4");
                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, data);
            });
            ExitTrans.transform.Find("FuLi/FuLiBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowFuLi, "1");
                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, data);
            });
            ExitTrans.transform.Find("ZhaoCaiMao/ZhaoCaiBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowFuLi, "3");
                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, data);
            });
            ExitTrans.transform.Find("ZaiXian/ZaiXianBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowFuLi, "2");
                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, data);
            });
            ExitTrans.transform.Find("YueZhouKa/YueZhouKaBtn").GetComponent<Button>().onClick.AddListener(() =>
            {
                SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
                UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowFuLi, "5");
                UIManager.Inst.SendMessage(WinEnum.Win_FuLi, data);
            });
        }

        /// <summary>
        /// Opens the helper confirmation popup only when the VIP level from ChargeComponent is at
        /// least v; helper 3 with VIP 2 gives a tip instead. The popup receives v as a string.
        /// </summary>
        private void OnBossHelpBtnClick(int v)
        {
            if (ChargeComponent.Instance.GetRoleVipLevel() < v)
            {
                FlyingComponent.Instance.ShowTips("该伙伴需要VIP" + v.ToString() + "才能支援哦！");
                return;
            }
            UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
            UIMessageData data = new UIMessageData(WinMsg.GameBossHelp, v.ToString());
            UIManager.Inst.SendMessage(WinEnum.Win_Popout, data);
        }

        /// <summary>
        /// On a success reply, helper 1 uses skill1 with a 2.23 second delay, helper 2 uses skill1
        /// with 1.3, and helper 3 uses skill2 with 2.23. The effect and OnShowGetGold share that
        /// delay, so the explosion and the gold reward follow the effect.
        /// </summary>
        private void OnBossHelpBtnClickResponse(Actor_GameBossHelp obj)
        {
            if (obj.Error != 0)
            {
                FlyingComponent.Instance.ShowTips(obj.Message);
                return;
            }
            int value = obj.BossHelpId;
            string p = "skill1";
            if (value == 3)
            {
                p = "skill2";
            }

            float delay = 2.23f;
            if (value == 2)
            {
                delay = 1.3f;
            }
            if (value == 3)
            {
                delay = 2.23f;
            }
            SoundComponent.Instance.PlayClip("Prefabs/Audio/bosshelp" + value.ToString());
            EffectFactory.Inst.ShowEffect("boss" + value.ToString() + "effect", Vector3.zero, p, delay);
            IEnumeratorTool.StartCoroutine(OnShowGetGold(delay, (int)obj.Gold));
        }
        /// <summary>
        /// After the delay it plays the explosion and clears all planes; one second later it shows
        /// the gold as item 1.
        /// </summary>
        private IEnumerator OnShowGetGold(float time, int v)
        {
            yield return new WaitForSeconds(time);
            SoundComponent.Instance.PlayClip("Prefabs/Audio/bossboom", 0.1f);
            Game.Scene.GetComponent<PlaneComponent>().ClearAllPlane(999999);
            yield return new WaitForSeconds(1);
            ItemGetComponent.Instance.ShowItemGet(1,v);
        }
        /// <summary>
        /// Hides the help details 5 seconds after they were opened.
        /// </summary>
        private IEnumerator OnCloseBossHelp(Transform dataInfo)
        {
            yield return new WaitForSeconds(5f);
            dataInfo.gameObject.SetActive(false);
        }

        //刷新排行榜
        private void RefreshRankData()
        {
            // Nothing is drawn when there is no reply, no self index list, or a BossId below 1000.
            // The self index, damage and rank lookups all use BossId - 1000 as the position, so
            // boss 1001 reads position 1.
            if (RankData == null || RankData.SelfBossIndex == null || RankData.SelfBossIndex.Count == 0 || WorldBossComponent.Instance.BossId < 1000)
            {
                return;
            }

            // Rows are kept only if CurrencyType equals the current BossId, then sorted by damage
            // from high to low by negating the comparison.
            ShowRanks = new List<RankData>();
            foreach (var rd in RankData.Boss)
            {
                if (rd.CurrencyType == WorldBossComponent.Instance.BossId)
                {
                    ShowRanks.Add(rd);
                }
            }

            ShowRanks.Sort((RankData x, RankData y) =>
            {
                return -x.Damage.CompareTo(y.Damage);
            });

            // The list view is initialised once with OnGetItemByIndex; later calls set the new
            // count and redraw the visible rows.
            if (!_isLoopListViewInit)
            {
                loopListView2.InitListView(ShowRanks.Count, OnGetItemByIndex);
                _isLoopListViewInit = true;
            }
            else
            {
                loopListView2.SetListItemCount(ShowRanks.Count, true);
                loopListView2.RefreshAllShownItem();
            }

            Image seat = SelfTrans.transform.Find("Seat").GetComponent<Image>();
            Text seatText = SelfTrans.transform.Find("Seat/Text").GetComponent<Text>();

            // Ranks 1 to 3 use a sprite loaded from Prefabs/Rank/{rank} with the number text
            // cleared; other ranks show the number as text.
            if (RankData.SelfBossIndex[WorldBossComponent.Instance.BossId - 1000] <= 3)
            {
                seat.enabled = true;
                seat.sprite = BResources.Load<GameObject>($"Prefabs/Rank/{RankData.SelfBossIndex[WorldBossComponent.Instance.BossId - 1000]}").GetComponent<SpriteRenderer>().sprite;
                seatText.text = "";
            }
            else
            {
                seat.enabled = false;
                seatText.text = RankData.SelfBossIndex[WorldBossComponent.Instance.BossId - 1000].ToString();
            }

            // An empty photo falls back to the sprite from Prefabs/Image/3; otherwise the head is
            // loaded by URL through SetUserHeadImg.
            if (!string.IsNullOrEmpty(RankData.SelfPhoto)) {
                IEnumeratorTool.StartCoroutine(SetUserHeadImg(SelfTrans.transform.Find("HeadImage").GetComponent<Image>(), RankData.SelfPhoto));
            }
            else
            {
                SelfTrans.transform.Find("HeadImage").GetComponent<Image>().sprite = BResources.Load<GameObject>($"Prefabs/Image/{3}").GetComponent<SpriteRenderer>().sprite;
            }
            SelfTrans.transform.Find("Name").GetComponent<Text>().text = RankData.SelfName;
            SelfTrans.transform.Find("Text").GetComponent<Text>().text = RankData.SelfBossDamage[WorldBossComponent.Instance.BossId - 1000].ToString();
            // A reward of 5000000 shows as 500万.
            RewardText.text =  (WorldBossComponent.Instance.CurrentRedDiamondReward/10000).ToString() + "万";
        }

        /// <summary>
        /// Scrolls one message. A copy of the template starts at x = 483 and moves linearly over 9
        /// seconds to minus its own pixel width, so its end leaves the left edge. On finish the bar
        /// hides, the flag is cleared, the next queued message starts and the copy is destroyed
        /// after 0.5 seconds. Any exception during setup is caught and ignored.
        /// </summary>
        private void ShowGlobalMessage(string msg)
        {
            try
            {
                IsInShow = true;
                GlobalMsgTrans.gameObject.SetActive(true);
                // The copy is parented next to the template and reset to unit scale so it renders
                // like the template.
                var copyGo = Object.Instantiate(GlobalMessageText.gameObject, GlobalMessageText.parent);
                copyGo.GetComponent<Text>().text = msg;
                copyGo.transform.SetParent(GlobalMessageText.parent);
                copyGo.transform.localScale = Vector3.one;
                copyGo.transform.localPosition = new Vector3(483, 0, 0);
                var target = new Vector3(0 - CalculateLengthOfText(msg, copyGo.GetComponent<Text>()), 0, 0);
                copyGo.transform.DOLocalMove(target, 9f).SetEase(Ease.Linear).OnComplete(() =>
                {
                    GlobalMsgTrans.gameObject.SetActive(false);
                    IsInShow = false;
                    if (GlobalMessageQueue.Count > 0)
                    {
                        ShowGlobalMessage(GlobalMessageQueue.Dequeue());
                    }
                    Object.Destroy(copyGo, 0.5f);
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sums the advance of each character at the Text's font size and style.
        /// RequestCharactersInTexture is called first so GetCharacterInfo finds the glyphs. The
        /// result is in pixels, and an empty message gives 0.
        /// </summary>
        private int CalculateLengthOfText(string message, Text tex)
        {
            int totalLength = 0;

            Font myFont = tex.font;
            myFont.RequestCharactersInTexture(message, tex.fontSize, tex.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();

            char[] arr = message.ToCharArray();

            foreach (char c in arr)
            {
                myFont.GetCharacterInfo(c, out characterInfo, tex.fontSize);

                totalLength += characterInfo.advance;
            }

            return totalLength;
        }

        /// <summary>
        /// Row builder for the loop list: it returns null outside ShowRanks and otherwise fills a
        /// recycled ItemPrefab item. Damage above 10000 is shown in 万 with two decimals, so 25000
        /// shows 2.50万 while 10000 shows 10000.
        /// </summary>
        private LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= ShowRanks.Count)
            {
                return null;
            }

            var su = ShowRanks[index];

            LoopListViewItem2 nodeInstance = listView.NewListViewItem("ItemPrefab");
            // The head image is removed from HeadIcons so a download still pending from the item's
            // previous row is not applied to this one.
            HeadIcons.Remove(nodeInstance.transform.Find("HeadImage").GetComponent<Image>());

            //上几个排名技能特殊头像框
            Image seat = nodeInstance.transform.Find("Seat").GetComponent<Image>();
            Text seatText = nodeInstance.transform.Find("Seat/Text").GetComponent<Text>();

            // The rank is taken from the row's own Index, not from its position in ShowRanks.
            if (su.Index <= 3)
            {
                seat.enabled = true;
                seat.sprite = BResources.Load<GameObject>($"Prefabs/Rank/{su.Index}").GetComponent<SpriteRenderer>().sprite;
                seatText.text = "";
            }
            else
            {
                seat.enabled = false;
                seatText.text = su.Index.ToString();
            }

            if (!string.IsNullOrEmpty(su.Photo)) {
                IEnumeratorTool.StartCoroutine(SetUserHeadImg(nodeInstance.transform.Find("HeadImage").GetComponent<Image>(), su.Photo));
            }else{
                nodeInstance.transform.Find("HeadImage").GetComponent<Image>().sprite = BResources.Load<GameObject>($"Prefabs/Image/{3}").GetComponent<SpriteRenderer>().sprite;
            }

            nodeInstance.transform.Find("Name").GetComponent<Text>().text = su.UserName;
            nodeInstance.transform.Find("Text").GetComponent<Text>().text = su.Damage > 10000 ? (su.Damage / 10000f).ToString("0.00") + "万" : su.Damage.ToString();
            return nodeInstance;
        }
        /// <summary>
        /// 设置玩家头像
        /// </summary>
        private IEnumerator SetUserHeadImg(Image image, string icon)
        {
            // The last requested URL is recorded before any wait, and a cached URL is applied at
            // once. Otherwise the texture is downloaded and made into a sprite covering the full
            // texture with a centred pivot. It is applied only if the image still maps to this
            // URL, and the sprite is cached either way. On an HTTP or network error only the error
            // is logged, and the image keeps its sprite.
            HeadIcons[image] = icon;
            if (!UrlSprites.ContainsKey(icon))
            {
                UnityEngine.Networking.UnityWebRequest webRequest = UnityEngine.Networking.UnityWebRequestTexture.GetTexture(icon);
                yield return webRequest.SendWebRequest();
                //加载失败输出提示语
                if (webRequest.isHttpError || webRequest.isNetworkError)
                {
                    Debug.Log(webRequest.error);
                }
                else
                {
                    Texture2D texture = ((DownloadHandlerTexture)webRequest.downloadHandler).texture;

                    Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                    string current;
                    if (HeadIcons.TryGetValue(image, out current) && current == icon)
                        image.sprite = sprite;
                    // Two rows with the same URL can download it at the same time, so the key is
                    // checked again before adding.
                    if (!UrlSprites.ContainsKey(icon))
                    {
                        UrlSprites.Add(icon, sprite);
                    }
                }
                // The request is disposed on both the success and the error path.
                webRequest.Dispose();
            }
            else
            {
                image.sprite = UrlSprites[icon];
            }
        }


        /// <summary>
        /// Handles the ShowScore message, and a null message closes the window. Otherwise the
        /// string is parsed as a long and pushed onto the five slot gold history, newest first:
        /// with [50, 20, 0, 0, 0] and 30 the log becomes [30, 50, 20, 0, 0]. Zero slots get empty
        /// text, and rows are only switched on here, never off.
        /// </summary>
        [UIMessageAttribute((int) WinMsg.ShowScore)]
        public void showScore(UIMessageData message)
        {
            if (message == null)
            {
                Close();
                return;
            }
            var msg = message.GetData<string>();
            GoldLog[4] = GoldLog[3];
            GoldLog[3] = GoldLog[2];
            GoldLog[2] = GoldLog[1];
            GoldLog[1] = GoldLog[0];
            GoldLog[0] = long.Parse(msg);
            GameInfo1.text = "<color=#ffffff>击落敌机</color>金币+" + GoldLog[0];
            GameInfo2.text = GoldLog[1] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[1];
            GameInfo3.text = GoldLog[2] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[2];
            GameInfo4.text = GoldLog[3] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[3];
            GameInfo5.text = GoldLog[4] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[4];

            if (GoldLog[0] > 0)
            {
                GameInfo1.transform.parent.gameObject.SetActive(true);
            }
            if (GoldLog[1] > 0)
            {
                GameInfo2.transform.parent.gameObject.SetActive(true);
            }
            if (GoldLog[2] > 0)
            {
                GameInfo3.transform.parent.gameObject.SetActive(true);
            }
            if (GoldLog[3] > 0)
            {
                GameInfo4.transform.parent.gameObject.SetActive(true);
            }
            if (GoldLog[4] > 0)
            {
                GameInfo5.transform.parent.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 设置BossUI
        /// </summary>
        private void SetBossUI()
        {
            // Boss ids 1000, 1001 and 1002 select the name text and icon; any other id gets the
            // last name and no icon. Both countdowns start from WorldBossComponent values, then
            // the bar and rewards are drawn.
            BossTrans.Find("Hp/Name").GetComponent<Text>().text = WorldBossComponent.Instance.BossId == 1000 ? "深渊恐惧Lv???" : WorldBossComponent.Instance.BossId == 1001 ? "奥西里斯Lv???" : "哈迪斯Lv???";
            BossTrans.Find("Icon/1000").gameObject.SetActive(WorldBossComponent.Instance.BossId == 1000);
            BossTrans.Find("Icon/1001").gameObject.SetActive(WorldBossComponent.Instance.BossId == 1001);
            BossTrans.Find("Icon/1002").gameObject.SetActive(WorldBossComponent.Instance.BossId == 1002);
            IEnumeratorTool.StartCoroutine(OnTotalCountDownTime(WorldBossComponent.Instance.TotalCountDownTime));
            IEnumeratorTool.StartCoroutine(OnRoundCountDownTime(WorldBossComponent.Instance.RoundCountDownTime));
            RefreshBossUI();
        }

        /// <summary>
        /// Shows the round seconds left, one step per second, while IsInBoss holds; a start of 3
        /// shows 3, 2, 1, and the loop ends without writing 0.
        /// </summary>
        private IEnumerator OnRoundCountDownTime(int roundCountDownTime)
        {
            while (IsInBoss && roundCountDownTime > 0)
            {
                BossTrans.transform.Find("Time/Time").GetComponent<Text>().text = roundCountDownTime.ToString();
                roundCountDownTime--;
                yield return new WaitForSeconds(1);
            }
        }
        /// <summary>
        /// Same loop for the total time in hours, minutes and seconds: 3725 shows as 1时2分5秒.
        /// </summary>
        private IEnumerator OnTotalCountDownTime(int totalCountDownTime)
        {
            while (IsInBoss && totalCountDownTime > 0)
            {
                BossTrans.transform.Find("Icon/TotalTime/Time").GetComponent<Text>().text = string.Format("{0}时{1}分{2}秒", totalCountDownTime / 3600, (totalCountDownTime % 3600) / 60, (totalCountDownTime % 3600) % 60);
                totalCountDownTime--;
                yield return new WaitForSeconds(1);
            }
        }

        /// <summary>
        /// 刷新Boss血条和奖励已发放
        /// </summary>
        private void RefreshBossUI()
        {
            // The HP ratio drives the bar, a two decimal percent and ten reward slots, with index
            // = (100 - truncated HP percent) / 10. At 62 of 100 HP the index is 3: slots 1 to 3
            // show HasGet, slot 4 is UnGet with Current, and slots 5 to 10 are plain UnGet. At
            // full HP slot 1 is current, and at zero HP all ten show HasGet.
            BossTrans.Find("Hp/Bar").GetComponent<Slider>().value = (float)WorldBossComponent.Instance.CurrentHp / (float)WorldBossComponent.Instance.MaxHp;
            BossTrans.Find("Hp/Value").GetComponent<Text>().text = ((float)WorldBossComponent.Instance.CurrentHp / (float)WorldBossComponent.Instance.MaxHp * 100f).ToString("0.00") + "%";
            var index = (100 - (int)((float)WorldBossComponent.Instance.CurrentHp / (float)WorldBossComponent.Instance.MaxHp * 100)) / 10;
            var currentreward = index + 1;
            // hasReceiveUl equals currentreward, so the last branch covers every slot after the
            // current one.
            var hasReceiveUl = currentreward;
            for (int i = 1; i <= 10; i++)
            {
                if (i <= index)
                {
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/UnGet").gameObject.SetActive(false);
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/HasGet").gameObject.SetActive(true);
                }
                else if (i == currentreward)
                {
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/UnGet").gameObject.SetActive(true);
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/UnGet/Current").gameObject.SetActive(true);
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/HasGet").gameObject.SetActive(false);
                }
                else if (i > hasReceiveUl)
                {
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/UnGet").gameObject.SetActive(true);
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/UnGet/Current").gameObject.SetActive(false);
                    BossTrans.transform.Find("Reward/List/" + i.ToString() + "/HasGet").gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Uses one item 103 when the bag holds any. Otherwise it shows a tip and opens the buy
        /// window with QiSheCard and id 103. The effect and cooldown start only when the UseItem
        /// reply arrives.
        /// </summary>
        private void OnQiSheBtnClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(103) > 0)
            {
                Actor_UseItem useItem = new Actor_UseItem();
                useItem.ItemId = 103;
                useItem.Num = 1;
                SessionComponent.Instance.Session.Send(useItem);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.QiSheCard, 103);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, data);
            }
        }
        /// <summary>
        /// Same pattern for item 104, opening the buy window with LockCard.
        /// </summary>
        private void OnSuoDingBtnClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(104) > 0)
            {
                Actor_UseItem useItem = new Actor_UseItem();
                useItem.ItemId = 104;
                useItem.Num = 1;
                SessionComponent.Instance.Session.Send(useItem);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.LockCard, ItemIdType.LockCard);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, data);
            }
        }
        /// <summary>
        /// Same pattern for item 102, with FreezeCard.
        /// </summary>
        private void OnBingDongBtnClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(102) > 0)
            {
                Actor_UseItem useItem = new Actor_UseItem();
                useItem.ItemId = 102;
                useItem.Num = 1;
                SessionComponent.Instance.Session.Send(useItem);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.FreezeCard, ItemIdType.FreezeCard);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, data);
            }
        }
        /// <summary>
        /// Same pattern for item 101, with FrenzyCard.
        /// </summary>
        private void OnKuangBaoBtnClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(101) > 0)
            {
                Actor_UseItem useItem = new Actor_UseItem();
                useItem.ItemId = 101;
                useItem.Num = 1;
                SessionComponent.Instance.Session.Send(useItem);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true,UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.FrenzyCard, ItemIdType.FrenzyCard);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, data);
            }
        }
        /// <summary>
        /// Cooldown overlay: it shows value, value - 1, down to 0, each for one second, while the
        /// fill drops from 1 to 0, then hides. With value 20 the overlay stays up for 21 seconds.
        /// </summary>
        private IEnumerator OnCoolDownCtrl(Image image, Text text, long value)
        {
            long count = value;
            image.transform.gameObject.SetActive(true);
            image.fillAmount = (float)count / value;
            while (count >= 0)
            {
                text.text = count.ToString();
                image.fillAmount = (float)count / value;
                yield return new WaitForSeconds(1f);
                if (count == 0)
                {
                    break;
                }
                count--;
            }
            image.transform.gameObject.SetActive(false);
        }

        /// <summary>
        /// The red pocket bar opens the red pocket exchange window with a click sound.
        /// </summary>
        private void OnRedDiamondClick()
        {
            SoundComponent.Instance.PlayClip("Prefabs/Audio/click");
            UIManager.Inst.ShowWindow(WinEnum.Win_RedPocketEx, true, UILayer.Center);
        }

        /// <summary>
        /// Below 200 shots the bar fills by count / 200 and shows how many shots are missing: 150
        /// gives 0.75 and 还差50炮. From 200 up the bar is full, the reward state shows and novice
        /// step 8 is shown.
        /// </summary>
        private void ShowRedPocketProgressUI()
        {
            var count = RedPacketComponent.Instance.TotalFireCount;
            Text progressText = btnRedPocket.transform.Find("State/Text").GetComponent<Text>();
            Text amountText = btnRedPocket.transform.Find("Text/Image/Text").GetComponent<Text>();
            if (count < 200)
            {
                btnRedPocket.transform.Find("State").gameObject.SetActive(false);
                RedPocketProgress.fillAmount = (float)count / (float)200;
                amountText.text = "还差" + (200 - count) + "炮";
            }
            else
            {
                btnRedPocket.transform.Find("State").gameObject.SetActive(true);
                progressText.text = "<color=#ffffff>奖励</color>\n    达成";
                RedPocketProgress.fillAmount = (float)1f;
                amountText.text = "可领取红钻";
                NoviceComponent.Instance.ShowNoviceStep(8);
            }
        }

        /// <summary>
        /// Clears the five info rows, hides them and creates GoldLog with five zeros before
        /// registering the kill gold listener. Kills of monsters 2000, 2002 and 2003 are ignored.
        /// Other successful kills with gold above 0 are pushed onto the history the same way as in
        /// showScore.
        /// </summary>
        private void GoldChangeSet()
        {
            GameInfo1.text = "";
            GameInfo2.text = "";
            GameInfo3.text = "";
            GameInfo4.text = "";
            GameInfo5.text = "";
            GameInfo1.transform.parent.gameObject.SetActive(false);
            GameInfo2.transform.parent.gameObject.SetActive(false);
            GameInfo3.transform.parent.gameObject.SetActive(false);
            GameInfo4.transform.parent.gameObject.SetActive(false);
            GameInfo5.transform.parent.gameObject.SetActive(false);
            GoldLog = new List<long>();
            GoldLog.Add(0);
            GoldLog.Add(0);
            GoldLog.Add(0);
            GoldLog.Add(0);
            GoldLog.Add(0);
            DataListenerTools.AddListener<Actor_AttackMonster>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.AttackMonster, o =>
                {
                    var data = o;
                    if (data.MonsterId == 2000 || data.MonsterId == 2002 || data.MonsterId == 2003)
                    {
                        return;
                    }
                    if (o.Error == 0 && o.Gold > 0)
                    {
                        GoldLog[4] = GoldLog[3];
                        GoldLog[3] = GoldLog[2];
                        GoldLog[2] = GoldLog[1];
                        GoldLog[1] = GoldLog[0];
                        GoldLog[0] = o.Gold;
                        GameInfo1.text = "<color=#ffffff>击落敌机</color>金币+" + GoldLog[0];
                        GameInfo2.text = GoldLog[1] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[1];
                        GameInfo3.text = GoldLog[2] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[2];
                        GameInfo4.text = GoldLog[3] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[3];
                        GameInfo5.text = GoldLog[4] == 0 ? "" : "<color=#ffffff>击落敌机</color>金币+" + GoldLog[4];

                        if (GoldLog[0] > 0)
                        {
                            GameInfo1.transform.parent.gameObject.SetActive(true);
                        }
                        if (GoldLog[1] > 0)
                        {
                            GameInfo2.transform.parent.gameObject.SetActive(true);
                        }
                        if (GoldLog[2] > 0)
                        {
                            GameInfo3.transform.parent.gameObject.SetActive(true);
                        }
                        if (GoldLog[3] > 0)
                        {
                            GameInfo4.transform.parent.gameObject.SetActive(true);
                        }
                        if (GoldLog[4] > 0)
                        {
                            GameInfo5.transform.parent.gameObject.SetActive(true);
                        }
                    }
                });
        }

        /// <summary>
        /// On success, exactly the entry with the reply's id is marked equipped and all others are
        /// cleared; the label shows its level, and the list is rebuilt and closed. On failure only
        /// the message is shown.
        /// </summary>
        private void onEquipCannonMultiple(object obj)
        {
            var data = obj as Actor_CannonMultipleEquip;
            if (data.Error == 0)
            {
                foreach (var sta in MapHelper.CannonMultipleInfos)
                {
                    if (sta.CannonMultipleId == data.CannonMultipleId)
                    {
                        sta.IsEquip = true;
                        textPaoTai.text = sta.Level.ToString();
                    }
                    else
                    {
                        sta.IsEquip = false;
                    }
                }
                PaoTaiInfoInit(Transform.Find("Down/Scroll View/Viewport/Content"));
                Transform.Find("Down/Scroll View").gameObject.SetActive(false);
            }
            else
            {
                FlyingComponent.Instance.ShowTips(data.Message);
            }
        }

        /// <summary>
        /// On success the matching entry is marked unlocked but not equipped. Unlocking level 100
        /// shows novice step 7; any other level immediately sends an equip request for it. The list
        /// and ZhiShengButton are then refreshed using the 5000 rule.
        /// </summary>
        private void onUnLockCannonMultipe(object obj)
        {
            var data = obj as Actor_CannonMultipleUnLock;
            if (data.Error == 0)
            {
                foreach (var sta in MapHelper.CannonMultipleInfos)
                {
                    if (sta.CannonMultipleId == data.CannonMultipleId)
                    {
                        sta.IsUnLock = true;
                        sta.IsEquip = false;
                        FlyingComponent.Instance.ShowTips("火力" + sta.Level.ToString() + "解锁成功！");
                        if (sta.Level == 100)
                        {
                            NoviceComponent.Instance.ShowNoviceStep(7);
                        }
                        else
                        {
                            SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip() { CannonMultipleId = data.CannonMultipleId });
                        }
                        break;
                    }
                }
                PaoTaiInfoInit(Transform.Find("Down/Scroll View/Viewport/Content"));
                var info = MapHelper.CannonMultipleMaxUnloCkInfo();
                if (info == null)
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                    return;
                }
                if (info.Level < 5000)
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(true);
                }
                else
                {
                    PaoTaiUnLockBtn.transform.Find("ZhiShengButton").gameObject.SetActive(false);
                }
            }
            else
            {
                FlyingComponent.Instance.ShowTips(data.Message);
            }
        }

        /// <summary>
        /// Runs on each opening. Labels are filled from UserComponent; gold of 10000000 or more is
        /// divided by 10000, so 12345678 shows 1234.57万. Boss mode and auto attack are published as
        /// false, planes and bullets are cleared, and the loading bar runs before novice step 4.
        /// </summary>
        public override void Open()
        {
            base.Open();
            textRedDiamond.text = UserComponent.Instance.User.RedDiamond.ToString();
            textCoin.text = UserComponent.Instance.User.Gold < 10000000 ? UserComponent.Instance.User.Gold.ToString() : ((float)UserComponent.Instance.User.Gold / (10000f)).ToString("#0.00") + "万";
            // The cannon label and list are skipped when nothing is equipped.
            if (MapHelper.GetEquipedCannonMultipleInfo() != null)
            {
                textPaoTai.text = MapHelper.GetEquipedCannonMultipleInfo().Level.ToString();
                PaoTaiInfoInit(Transform.Find("Down/Scroll View/Viewport/Content"));
            }
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound, false, true);
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false, true);
            GameBackgroundComponent.Instance.ChangeBg(false);
            Transform.Find("Down/Scroll View").gameObject.SetActive(false);
            Game.Scene.GetComponent<PlaneComponent>().ClearAllPlane(999999);
            Game.Scene.GetComponent<FireComponent>().ClearAllBullet();
            WorldBossComponent.Instance.IsInBoss = false;
            ShowLoading(() =>
            {
                NoviceComponent.Instance.ShowNoviceStep(4);
            });
            // The red pocket bar is shown only on map 2.
            btnRedPocket.transform.gameObject.SetActive(MapHelper.CurrentMapId == 2);
            KuangBaoItemCountText.text = BagComponent.Instance.GetItemNumByItemId(101).ToString();
            BingDongItemCountText.text = BagComponent.Instance.GetItemNumByItemId(102).ToString();
            SuoDingItemCountText.text = BagComponent.Instance.GetItemNumByItemId(104).ToString();
            QiSheItemCountText.text = BagComponent.Instance.GetItemNumByItemId(103).ToString();

            BingDongImage.gameObject.SetActive(false);
            BingDongAnimation.gameObject.SetActive(false);

            // Red pocket progress and activity data are requested fresh; their replies redraw the
            // bar and the activity panel through the listeners set up in Init.
            SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgressEx());
            SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivity());
        }
        /// <summary>
        /// Shows the loading panel reset to 0% and starts OnLoading; action runs only after the bar
        /// completes.
        /// </summary>
        public void ShowLoading(Action action = null)
        {
            Loading.gameObject.SetActive(true);
            Loading.transform.Find("Slider").GetComponent<Slider>().value = 0;
            Loading.transform.Find("Slider/Text").GetComponent<Text>().text = "加载资源中...0%";
            IEnumeratorTool.StartCoroutine(OnLoading(action));
        }
        /// <summary>
        /// Advances the bar one percent per step for 100 steps, each waiting
        /// RandomHelper.RandomNumber(1, 2) hundredths of a second. It then waits 0.5 seconds, hides
        /// the panel and invokes action if one was given.
        /// </summary>
        private IEnumerator OnLoading(Action action)
        {
            int value = 0;
            while (value < 100)
            {
                value++;
                Loading.transform.Find("Slider").GetComponent<Slider>().value = value / 100.0f;
                Loading.transform.Find("Slider/Text").GetComponent<Text>().text = "加载资源中..." + value.ToString() + "%";
                yield return new WaitForSeconds(RandomHelper.RandomNumber(1, 2) / 100f);
            }
            yield return new WaitForSeconds(0.5f);
            Loading.gameObject.SetActive(false);
            action?.Invoke();
        }
    }
}
