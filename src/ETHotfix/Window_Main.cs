/*
 * Drives the main battle HUD. Buttons send item-use, manual-refresh and boss-attack requests over
 * the session, and the replies come back through data listeners registered in Init. Those
 * listeners write shared fields such as MonsterLevel and LiveTime, which the reward text and the
 * once-per-second coroutines read. Open requests bag info, and its reply fills the four item
 * counters. The gold reward shown is monster level × equipped cannon level (10 when there is none)
 * × the in-battle count from MapHelper.
 */
using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using ETModel;
using Google.Protobuf.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace ETHotfix
{
    [UIAttribute((int) WinEnum.Win_Main, "Windows/UFlux/Main/Window_Main")]
    public class Window_Main : AWindow
    {
        /// <summary>
        /// False while the manual-refresh cooldown coroutine runs; the coroutine sets it back to
        /// true when it finishes.
        /// </summary>
        private bool CanUseReflush = true;

        /// <summary>
        /// Manual-refresh cooldown in seconds; it is also the value ReflushTime is reset to.
        /// </summary>
        private const int REFLUSHCOOLDOWNTIME = 30;

        /// <summary>
        /// Level of the last monster received, kept so a cannon change can recompute the reward
        /// without a new monster message.
        /// </summary>
        private int MonsterLevel = 1;

        /// <summary>
        /// Seconds left on the refresh cooldown, counted down by OnReflushTimeCoroutine.
        /// </summary>
        private int ReflushTime;

        /// <summary>
        /// Read only once in Init to show or hide the auto-fight button's "btn" child; false hides
        /// it.
        /// </summary>
        private bool IsAutoFight = false;

        /// <summary>
        /// Boss seconds remaining. It is set from monster messages, raised by the freeze item's
        /// value and decremented each second by OnBossLiveTime.
        /// </summary>
        private int LiveTime = 0;

        /// <summary>
        /// Generation counter. Each OnBossLiveTime run claims the next value, and a run whose value
        /// is no longer current stops.
        /// </summary>
        private int BossLiveTimeId = 0;

        /// <summary>
        /// Loop condition for the boss timer; monster messages set it to true whenever a boss
        /// arrives.
        /// </summary>
        private bool IsAlive = true;

        private List<long> GoldLog;

        [TransformPath("Function/RedDiamond/Sum")]
        public Text RedDiamondRewardText = null;

        [TransformPath("Function/GoldCoin/Sum")]
        public Text GoldRewardText = null;

        [TransformPath("Function/BoomButton/Num")]
        public Text ShengJianItemCountText = null;

        [TransformPath("Function/BoomButton")] public Button ShengJianButton;

        [TransformPath("Function/BossButton/Num")]
        public Text LingPaiItemCountText = null;

        [TransformPath("Function/BossButton")] public Button LingPaiButton;

        [TransformPath("Function/FrenzyButton/Num")]
        public Text KuangBaoItemCountText = null;

        [TransformPath("Function/FrenzyButton")]
        public Button KuangBaoButton;

        [TransformPath("Function/FrenzyButton/CoolDownTime")]
        public Image KuangBaoCoolDownTimeImage;

        [TransformPath("Function/FrenzyButton/CoolDownTime/Time")]
        public Text KuangBaoCoolDownTimeText;

        [TransformPath("Function/FrozenButton/Num")]
        public Text BingDongItemCountText = null;

        [TransformPath("Function/FrozenButton")]
        public Button BingDongButton;

        [TransformPath("Function/FrozenButton/CoolDownTime")]
        public Image BingDongCoolDownTimeImage;

        [TransformPath("Function/FrozenButton/CoolDownTime/Time")]
        public Text BingDongCoolDownTimeText;

        [TransformPath("Function/StateButton")]
        public Button BossAttackButton;

        [TransformPath("NameInfo/Name/MonsterName")]
        public Text MonsterNameText;

        [TransformPath("HpBarInfo/HPbar/Fill Area/Fill")]
        public Image MonsterHpImagebar;

        [TransformPath("HpBarInfo/FlushButton/FlushText")]
        public Text FlushCoolDownTimeText;

        [TransformPath("HpBarInfo/FlushButton")]
        public Button FlushButton;

        [TransformPath("HpBarInfo/Boss")] 
        public Transform GameBossTrans;
        
        [TransformPath("HpBarInfo/Boss/BossState/StateText")]
        public Text BossStateText;

        [TransformPath("HpBarInfo/Boss/Time/TimeNum")]
        public Text BossTimeText;

        [TransformPath("Function/AutoFightButton")] public Button AutoAttackButton;
        
        [TransformPath("HpBarInfo")] public Transform HpBarInfoTrans;
        
        [TransformPath("NameInfo")] public Transform NameInfoTrans;

        [TransformPath("Function/StateButton/Name")] public Text BossActionPercent;

        [TransformPath("Function/StateButton/Bar")] public Image BossImagePercent;

        public Window_Main(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            // Gives FlyingComponent the transforms of the frenzy, freeze and boss-token buttons.
            FlyingComponent.Instance.KuangBaoTrans = KuangBaoButton.transform;
            FlyingComponent.Instance.BingDongTrans = BingDongButton.transform;
            FlyingComponent.Instance.LingPaiTrans = LingPaiButton.transform;


            // The label stays blank and refresh stays allowed until the first manual refresh.
            FlushCoolDownTimeText.text = "";
            CanUseReflush = true;
            FlushButton.onClick.AddListener(() =>
            {
                // When allowed, sends the refresh and starts a 30-second countdown that re-enables
                // the button at its end. A click during the cooldown only shows a tip.
                if (CanUseReflush == true)
                {
                    SessionComponent.Instance.Session.Send(new Actor_ManualRefreshMonster());
                    ReflushTime = REFLUSHCOOLDOWNTIME;
                    CanUseReflush = false;
                    IEnumeratorTool.StartCoroutine(OnReflushTimeCoroutine());
                }
                else
                {
                    FlyingComponent.Instance.ShowTips("还找到新的怪物，稍后在试哦~");
                }
            });

            AutoAttackButton.transform.Find("btn").gameObject.SetActive(IsAutoFight);

            // For each monster in the payload, the reward text is level × power × players. For
            // example, level 5, cannon level 3 and 2 players give "30". With several monsters, the
            // last one's values are left in the fields.
            DataListenerTools.AddListener(DataListenerServer.GetService("AutoRefreshMonster"),
                Msg.AutoRefreshMonster, (o) =>
                {
                    var Monsters = (o as RepeatedField<Monster>);

                    var InPlayerCount = MapHelper.GetInBattleCount();
                    // 10 is used only when no equipped cannon info is found.
                    long Power = 10;
                    var CannonInfo = MapHelper.GetEquipedCannonMultipleInfo();
                    if (CannonInfo != null)
                    {
                        Power = CannonInfo.Level;
                    }

                    foreach (var monster in Monsters)
                    {
                        MonsterLevel = monster.Level;
                        GoldRewardText.text = (monster.Level * Power * InPlayerCount).ToString();
                        MonsterNameText.text = monster.Name;
                        
                        // The boss panel is shown only for boss monsters. A boss resets IsAlive
                        // and LiveTime and starts a new timer, and the timer's id bump retires any
                        // earlier timer.
                        GameBossTrans.gameObject.SetActive(monster.IsBoos);
                        if(monster.IsBoos)
                        {
                            IsAlive = true;
                            LiveTime = monster.LiveTime;
                            IEnumeratorTool.StartCoroutine(OnBossLiveTime());
                        }
                        
                    }

                    // The HP bar is refilled once per message, after all monsters are handled.
                    MonsterHpImagebar.fillAmount = 1f;
                });
            
            // Manual-refresh replies are handled exactly like automatic ones.
            DataListenerTools.AddListener(DataListenerServer.GetService("ManualRefreshMonster"),
                Msg.ManualRefreshMonster, (o) =>
                {
                    var Monsters = (o as RepeatedField<Monster>);
                    var InPlayerCount = MapHelper.GetInBattleCount();
                    long Power = 10;
                    var CannonInfo = MapHelper.GetEquipedCannonMultipleInfo();
                    if (CannonInfo != null)
                    {
                        Power = CannonInfo.Level;
                    }

                    foreach (var monster in Monsters)
                    {
                        MonsterLevel = monster.Level;
                        GoldRewardText.text = (monster.Level * Power * InPlayerCount).ToString();
                        MonsterNameText.text = monster.Name;
                        
                        
                        GameBossTrans.gameObject.SetActive(monster.IsBoos);
                        if(monster.IsBoos)
                        {
                            IsAlive = true;
                            LiveTime = monster.LiveTime;
                            IEnumeratorTool.StartCoroutine(OnBossLiveTime());
                        }
                        
                    }

                    MonsterHpImagebar.fillAmount = 1f;
                });

            // Recomputes the reward with the stored MonsterLevel whenever the battery or cannon
            // changes. For example, level 5 with a new cannon level 4 and 1 player gives "20".
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer,
                Msg.BatteryOrCannonChange, (o) =>
                {
                    var InPlayerCount = MapHelper.GetInBattleCount();
                    long Power = 10;
                    var CannonInfo = MapHelper.GetEquipedCannonMultipleInfo();
                    if (CannonInfo != null)
                    {
                        Power = CannonInfo.Level;
                    }

                    GoldRewardText.text = (MonsterLevel * Power * InPlayerCount).ToString();
                });

            KuangBaoButton.onClick.AddListener(OnKuangBaoButtonClick);

            BingDongButton.onClick.AddListener(OnBingDongButtonClick);

            ShengJianButton.onClick.AddListener(OnShengJianButtonClick);

            LingPaiButton.onClick.AddListener(OnLingPaiButtonClick);

            // Replaces the cached bag, then fills the counters: item 3 for ShengJian, 101 for
            // KuangBao, 102 for BingDong and 103 for LingPai.
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo,
                (RepeatedField<ItemInfo> data) =>
                {
                    BagComponent.Instance.ItemInfos = data;
                    Debug.Log("收到背包消息");
                    ShengJianItemCountText.text = BagComponent.Instance.GetItemNumByItemId(3).ToString();

                    KuangBaoItemCountText.text = BagComponent.Instance.GetItemNumByItemId(101).ToString();

                    BingDongItemCountText.text = BagComponent.Instance.GetItemNumByItemId(102).ToString();

                    LingPaiItemCountText.text = BagComponent.Instance.GetItemNumByItemId(103).ToString();
                });

            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UseItem,
                (Actor_UseItem data) =>
                {
                    // Error 0 means success. Either way the server's message is shown as a tip.
                    if (data.Error == 0)
                    {
                        FlyingComponent.Instance.ShowTips(data.Message);
                        if (data.ItemId == 101)
                        {
                            IEnumeratorTool.StartCoroutine(OnKuangBaoCoolDownCtrl(30));
                        }

                        if (data.ItemId == 102)
                        {
                            // The freeze item's value extends a running boss timer, because
                            // OnBossLiveTime reads LiveTime on every tick.
                            this.LiveTime += (int) data.Value; //累加时间
                            IEnumeratorTool.StartCoroutine(OnBingDongCoolDownCtrl(30));
                        }

                        // Every successful use re-requests the bag, so the counters update when
                        // the AllBagInfo reply arrives.
                        BagComponent.Instance.GetBagInfos();
                    }
                    else
                    {
                        FlyingComponent.Instance.ShowTips(data.Message);
                    }
                });

            // Places the name label 0.4 units below and the HP bar 2.5 units above the given
            // object's world position.
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer,Msg.RefreshUI,(GameObject p) =>
            {
                var pos = p.transform.position;
                NameInfoTrans.position = pos + new Vector3(0, -0.4f, 0);
                HpBarInfoTrans.position = pos + new Vector3(0, 2.5f, 0);
            });

            // The boss progress starts empty, with a prompt to kill monsters first.
            BossActionPercent.text = "请先点杀怪物获取进度";
            BossImagePercent.fillAmount = 0f;
            BossAttackButton.onClick.AddListener(OnBossAttackButtonClick);
        }

        private void OnBossAttackButtonClick()
        {
            SessionComponent.Instance.Session.Send(new Actor_AttackBossMonster());
        }

        /// <summary>
        /// Shows the overlay and displays value down to 0, one step per second, with fill
        /// time/value. For example, with value 30 the fill is 1.0 at 30, 0.5 at 15 and 0 at 0. The
        /// overlay hides after the 0 has been shown for a second, about value+1 seconds in all.
        /// </summary>
        IEnumerator OnBingDongCoolDownCtrl(long value)
        {
            var time = value;

            BingDongCoolDownTimeText.transform.parent.gameObject.SetActive(true);
            BingDongCoolDownTimeImage.fillAmount = (float) time / (float) value;

            while (time >= 0)
            {
                BingDongCoolDownTimeText.text = time.ToString();

                BingDongCoolDownTimeImage.fillAmount = (float) time / (float) value;
                yield return new WaitForSeconds(1f);

                // Breaking here keeps the 0 on screen for its full second and stops time from
                // reaching -1.
                if (time == 0)
                {
                    break;
                }

                time--;
            }

            BingDongCoolDownTimeText.transform.parent.gameObject.SetActive(false);
        }

        /// <summary>
        /// Same countdown as OnBingDongCoolDownCtrl, applied to the frenzy overlay.
        /// </summary>
        IEnumerator OnKuangBaoCoolDownCtrl(long value)
        {
            var time = value;

            KuangBaoCoolDownTimeText.transform.parent.gameObject.SetActive(true);
            KuangBaoCoolDownTimeImage.fillAmount = (float) time / (float) value;

            while (time >= 0)
            {
                KuangBaoCoolDownTimeText.text = time.ToString();

                KuangBaoCoolDownTimeImage.fillAmount = (float) time / (float) value;
                yield return new WaitForSeconds(1f);

                if (time == 0)
                {
                    break;
                }

                time--;
            }

            KuangBaoCoolDownTimeText.transform.parent.gameObject.SetActive(false);
        }

        IEnumerator OnBossLiveTime()
        {
            // Pre-incrementing claims a fresh id. A later call bumps the counter, and this loop
            // then exits at its next check without touching the panel.
            var id = ++BossLiveTimeId;
            while (IsAlive)
            {
                // The warning sound plays once per tick while 10 or fewer seconds remain,
                // including at 0.
                if (LiveTime <= 10)
                {
                    ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/time", 0.8f);
                }

                BossTimeText.text = LiveTime.ToString();
                yield return new WaitForSeconds(1f);

                // The stale check comes after the wait, so a superseded run neither writes the
                // text again nor hides the panel.
                if (id != BossLiveTimeId)
                {
                    yield break;
                }

                // Reaching 0 ends the loop, and the boss panel is then hidden.
                if (LiveTime == 0)
                {
                    break;
                }

                LiveTime--;
            }

            GameBossTrans.gameObject.SetActive(false);
        }

        /// <summary>
        /// Formats the remaining time as mm:ss with minutes = ReflushTime % 3600 / 60 and seconds =
        /// ReflushTime % 60, each zero-padded. For example, 30 gives "00:30" and 75 gives "01:15".
        /// </summary>
        IEnumerator OnReflushTimeCoroutine()
        {
            while (ReflushTime >= 0)
            {
                int minutes = ReflushTime % 3600 / 60;
                int second = ReflushTime % 60;

                string ms = minutes.ToString();
                if (minutes < 10)
                {
                    ms = "0" + minutes.ToString();
                }

                string ss = second.ToString();
                if (second < 10)
                {
                    ss = "0" + second.ToString();
                }

                string showtime = ms + ":" + ss;

                FlushCoolDownTimeText.text = showtime;
                yield return new WaitForSeconds(1f);

                if (ReflushTime == 0)
                {
                    break;
                }

                ReflushTime--;
            }

            // Restores the default duration, clears the label and allows refresh again after the 0
            // has been shown.
            ReflushTime = REFLUSHCOOLDOWNTIME;
            FlushCoolDownTimeText.text = "";
            CanUseReflush = true;
        }

        private void OnLingPaiButtonClick()
        {
            // The count comes from the last AllBagInfo reply. With none in the bag, only a tip is
            // shown and nothing is sent.
            if (BagComponent.Instance.GetItemNumByItemId(103) > 0)
            {
                Actor_UseItem data = new Actor_UseItem();
                data.ItemId = 103;
                data.Num = 1;
                SessionComponent.Instance.Session.Send(data);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，无法使用召唤BOSS！");
            }
        }

        private void OnShengJianButtonClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(3) > 0)
            {
                Actor_UseItem data = new Actor_UseItem();
                data.ItemId = 3;
                data.Num = 1;
                SessionComponent.Instance.Session.Send(data);
            }
            else
            {
                FlyingComponent.Instance.ShowTips("道具不足，无法使用圣剑！");
            }
        }

        private void OnBingDongButtonClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(102) > 0)
            {
                var data = new Actor_UseItem();
                data.ItemId = 102;
                data.Num = 1;
                SessionComponent.Instance.Session.Send(data);
            }
            else
            {
                // With no freeze card, shows a tip and opens the buy window preselected for the
                // freeze card.
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true);
                UIMessageData uIMsgData = new UIMessageData(WinMsg.FreezeCard, ItemIdType.FreezeCard);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, uIMsgData);
            }
        }

        private void OnKuangBaoButtonClick()
        {
            if (BagComponent.Instance.GetItemNumByItemId(101) > 0)
            {
                var data = new Actor_UseItem();
                data.ItemId = 101;
                data.Num = 1;
                SessionComponent.Instance.Session.Send(data);
            }
            else
            {
                // With no frenzy card, opens the buy window preselected for the frenzy card
                // instead.
                FlyingComponent.Instance.ShowTips("道具不足，请兑换后使用");
                UIManager.Inst.ShowWindow(WinEnum.Win_BuyItem, true);
                UIMessageData uIMsgData = new UIMessageData(WinMsg.FrenzyCard, ItemIdType.FrenzyCard);
                UIManager.Inst.SendMessage(WinEnum.Win_BuyItem, uIMsgData);
            }
        }

        public override void Open()
        {
            base.Open();
            // The reply is handled by the AllBagInfo listener from Init, which refreshes the item
            // counters.
            BagComponent.Instance.GetBagInfos();
        }

        public override void Update()
        {
            base.Update();
        }

        public override void Close()
        {
            base.Close();
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
