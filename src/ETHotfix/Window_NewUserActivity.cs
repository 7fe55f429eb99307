/*
 * Shows the new-user activity: a list of tasks that pay red packets, a level and experience bar, a
 * countdown to the activity's end, and a cash-out panel. Open asks the server for the activity,
 * and the reply handler registered in Init stores it, rebuilds the ordered task list, resets the
 * countdown, fills or redraws the LoopListView2 through OnGetItemByIndex, and then calls SetData
 * for the header. A successful reward claim asks for the activity again, so the same handler
 * redraws the list. Local experience updates change the stored reply and redraw only the header.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using SuperScrollView;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// 新手活动
    /// </summary>
    [UI(WinEnum.Win_NewUserActivity, "Windows/UFlux/NewUserActivity/Window_NewUserActivity")]
    public class Window_NewUserActivity : AWindow
    {
        [TransformPath("BtnClose")]
        public Button BtnClose;

        [TransformPath("GoCashButton")]
        public Button GoCashButton;

        [TransformPath("ScrollView")]
        public LoopListView2 LoopListView2;

        [TransformPath("Level/Lv")]
        public Text LevelText;

        [TransformPath("ExpBar")]
        public Slider ExpBarSlider;

        [TransformPath("ExpBar/Tips")]
        public UnityEngine.UI.Text ExpPercentText;

        [TransformPath("RedPacket/Text")]
        public UnityEngine.UI.Text RedPacketText;

        [TransformPath("ExpiredTime")]
        public UnityEngine.UI.Text ExpiredTimeText;

        [TransformPath("TipsBtn")]
        public Button TipsButton;

        [TransformPath("CashPanel")]
        public Transform CashPanelTrans;

        [TransformPath("CashPanel/CloseButton")]
        public Button CashPanelCloseButton;

        [TransformPath("CashPanel/CashButton")]
        public Button CashPanelCashButton;

        /// <summary>
        /// Latest server reply; it stays null until the first GetNewUserActivity message, which is
        /// why the exp listener and the cash panel's Vip marker check it.
        /// </summary>
        private Actor_GetNewUserActivity NewUserActivityData;

        /// <summary>
        /// Display order of the tasks, rebuilt on every reply; OnGetItemByIndex reads it by index.
        /// </summary>
        private List<NewUserActivityData> NewUserActivityDataList;

        /// <summary>
        /// Makes sure InitListView and the countdown coroutine run only once; later replies only
        /// redraw the shown items.
        /// </summary>
        private bool IsLoopListViewInit = false;

        /// <summary>
        /// Seconds left until the activity ends; set on each reply and counted down once a second
        /// by OnExpireTimeShow.
        /// </summary>
        private long ExpiredTime;

        public Window_NewUserActivity(string path) : base(path)
        {

        }

        public override void Init()
        {
            base.Init();
            this.BtnClose.onClick.AddListener(() => { this.Close(); });

            // The list is built in passes so claimable tasks come first, then unclaimed tasks by
            // category (login, level, daily red diamond, total red diamond, boss, daily tasks,
            // daily gift), then claimed ones last; Contains stops an item from being added twice,
            // and items with RedPacket of zero or less are never listed.
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivity, (Actor_GetNewUserActivity p) =>
            {
                this.NewUserActivityData = p;

                this.NewUserActivityDataList = new List<NewUserActivityData>();

                //任务
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    // The target is the last positive field among these checks, so the later
                    // checks win; for example an item with only Level 5 and CurrentValue 6 gets
                    // target 5 and counts as claimable.
                    int CompareValue = 0;
                    if (item.Level > 0)
                        CompareValue = item.Level;
                    if (item.LoginDay > 0)
                        CompareValue = item.LoginDay;
                    if (item.DayGainRedDiamond > 0)
                        CompareValue = item.DayGainRedDiamond;
                    if (item.TotalGainRedDiamond > 0)
                        CompareValue = item.TotalGainRedDiamond;
                    if (item.KillBossCount > 0)
                        CompareValue = item.KillBossCount;
                    if (item.ClearDayGiftCount > 0)
                        CompareValue = item.ClearDayGiftCount;
                    if (item.TotalTaskFinishCount > 0)
                        CompareValue = item.TotalTaskFinishCount;

                    // Claimable means a positive target and reward, not yet claimed, and progress
                    // at or past the target.
                    if (CompareValue > 0 && item.RedPacket > 0 && !item.IsGet && item.CurrentValue >= CompareValue)
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }

                //登录天数
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.LoginDay > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //等级相关
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.Level > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //日获得红钻
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.DayGainRedDiamond > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //累积获得红钻
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.TotalGainRedDiamond > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //击落boss
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.KillBossCount > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //每日任务
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.TotalTaskFinishCount > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //购买每日必买
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    if (item.RedPacket > 0 && !item.IsGet && item.ClearDayGiftCount > 0 && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }
                //已领取
                foreach (var item in this.NewUserActivityData.NewUserActivitys)
                {
                    // Claimed tasks go to the end whatever their category.
                    if (item.RedPacket > 0 && item.IsGet && !this.NewUserActivityDataList.Contains(item))
                    {
                        this.NewUserActivityDataList.Add(item);
                    }
                }

                // Remaining time is the server's end time, parsed by DateTime.Parse, minus the
                // local clock, cut to whole seconds; if it is already past, the value is zero or
                // negative and the countdown loop never runs.
                this.ExpiredTime = (long)(DateTime.Parse(this.NewUserActivityData.ExpiredTime) - DateTime.Now).TotalSeconds;

                if (!this.IsLoopListViewInit)
                {
                    this.IsLoopListViewInit = true;

                    // On the first reply the list view is sized from the list count and the
                    // countdown starts; later replies only redraw the visible items from the
                    // rebuilt list.
                    this.LoopListView2.InitListView(this.NewUserActivityDataList.Count, this.OnGetItemByIndex, null);

                    IEnumeratorTool.StartCoroutine(this.OnExpireTimeShow());
                }
                else
                {
                    this.LoopListView2.RefreshAllShownItem();
                }

                // Must come after NewUserActivityData is assigned, because SetData reads it
                // without a null check.
                this.SetData();
            });


            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivityReward, (Actor_GetNewUserActivityReward p) =>
            {
                // The server message is shown whatever the result; on Error 0 the activity is
                // fetched again so the claimed task moves to the end of the list.
                FlyingComponent.Instance.ShowTips(p.Message);

                //领取成功重新获取新手任务
                if (p.Error == 0)
                {
                    SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivity());
                }
            });

            // A cash-out result is only shown as a tip; it triggers no new fetch.
            DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewUserActivityCash, (Actor_NewUserActivityCash p) =>
            {
                FlyingComponent.Instance.ShowTips(p.Message);
            });

            // The cash panel starts hidden and is opened only by GoCashButton.
            this.CashPanelTrans.gameObject.SetActive(false);
            this.GoCashButton.onClick.AddListener(() =>
            {
                this.CashPanelTrans.gameObject.SetActive(true);
                // Each time the panel opens, the first amount is selected again, and the Vip
                // marker shows only when the stored reply exists and its RedPacket balance is at
                // least 1000.
                this.CashPanelTrans.transform.Find("CashList/Toggle1").GetComponent<Toggle>().isOn = true;
                this.CashPanelCashButton.transform.Find("Vip").gameObject.SetActive(this.NewUserActivityData != null && this.NewUserActivityData.RedPacket >= 1000);
            });

            this.CashPanelCloseButton.onClick.AddListener(() =>
            {
                this.CashPanelTrans.gameObject.SetActive(false);
            });

            this.CashPanelCashButton.onClick.AddListener(() =>
            {
                // The later checks override the earlier ones, so if several toggles were on, the
                // last one checked wins; if none is on, 1000 is sent. For example, Toggle3 on
                // gives 3000.
                int price = 1000;
                if (this.CashPanelTrans.transform.Find("CashList/Toggle1").GetComponent<Toggle>().isOn)
                {
                    price = 1000;
                }
                if (this.CashPanelTrans.transform.Find("CashList/Toggle2").GetComponent<Toggle>().isOn)
                {
                    price = 2000;
                }
                if (this.CashPanelTrans.transform.Find("CashList/Toggle3").GetComponent<Toggle>().isOn)
                {
                    price = 3000;
                }
                if (this.CashPanelTrans.transform.Find("CashList/Toggle4").GetComponent<Toggle>().isOn)
                {
                    price = 5000;
                }
                SessionComponent.Instance.Session.Send(new Actor_NewUserActivityCash() { Price = price });
            });

            this.TipsButton.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                UIMessageData messageData = new UIMessageData(WinMsg.CustomMessage, "1.通过游戏和击杀敌机可以获得经验值\n2.使用的炮倍越高，获得经验值就越大\n3.超过活动时间将无法获得奖励\n4.提现后请等待审核，审核通过后48小时之内发放\n5.击杀BOSS任务为>=300级的敌机\n6.活动最终解释权归本游戏所有");
                UIManager.Inst.SendMessage(WinEnum.Win_Popout, messageData);
            });

            //监听
            DataListenerTools.AddListener(DataListenerComponent.Instance.CustomDataListenerServer, Msg.C2C_UpdateNewUserActivityExp, delegate (object p)
            {
                long expVal = (long)p;
                if (this.NewUserActivityData == null)
                    return;
                this.NewUserActivityData.Exp += expVal;
                this.SetData();
            });

            // Hands the NoviceGo object to the guide for step 13, which Open shows.
            NoviceComponent.Instance.SetStepGameObjectAndAction(NoviceStepEnum.步骤13, this.Transform.Find("NoviceGo").gameObject);
        }

        /// <summary>
        /// 倒计时
        /// </summary>
        /// <returns></returns>
        private IEnumerator OnExpireTimeShow()
        {
            // The counter is decremented before each display, so the first text appears after one
            // second. For example, 90061 becomes 90060, shown as 1天1时1分0秒. The loop stops at zero
            // and is not restarted, because the init flag blocks a second start.
            while (this.ExpiredTime > 0)
            {
                yield return new WaitForSeconds(1);

                this.ExpiredTime--;

                this.ExpiredTimeText.text = string.Format("活动倒计时：{0}天{1}时{2}分{3}秒",
                    this.ExpiredTime / 86400, (this.ExpiredTime % 86400) / 3600, (this.ExpiredTime % 86400) % 3600 / 60, (this.ExpiredTime % 86400) % 3600 % 60);
            }
        }

        /// <summary>
        /// LoopListView2加载元素调用
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            // Returns null for an index outside the list.
            if (index < 0 || index >= this.NewUserActivityDataList.Count)
            {
                return null;
            }

            var nuad = this.NewUserActivityDataList[index];

            // Items come from the list view's pool and may be reused, so every child's state and
            // every listener below is set again each time.
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            // The same last-positive-field rule as in the list builder picks the target, so the
            // buttons agree with the list order; the progress in brackets is capped at the target,
            // for example CurrentValue 7 against Level 5 shows (5 / 5).
            int CompareValue = 0;
            //描述
            if (nuad.Level > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "等级达到Lv" + nuad.Level.ToString() + " \n( "+ (nuad.CurrentValue >= nuad.Level ? nuad.Level : nuad.CurrentValue).ToString()+" / "+ nuad.Level.ToString()+" )";
                CompareValue = nuad.Level;
                // LoginBg is hidden only for level tasks and shown for every other kind.
                item.transform.Find("LoginBg").gameObject.SetActive(false);
            }
            if (nuad.LoginDay > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "累积登陆" + nuad.LoginDay.ToString() + "天 \n( " + (nuad.CurrentValue >= nuad.LoginDay ? nuad.LoginDay : nuad.CurrentValue).ToString() + " / " + nuad.LoginDay.ToString()+" )";
                CompareValue = nuad.LoginDay;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }
            if (nuad.DayGainRedDiamond > 0)
            {
                // The heading shows the target in units of 10000 using integer division, so 25000
                // reads 2万 while the bracket shows the raw 25000.
                item.transform.Find("Description").GetComponent<Text>().text = "当日获取" + (nuad.DayGainRedDiamond / 10000).ToString() + "万红钻 \n( " + (nuad.CurrentValue >= nuad.DayGainRedDiamond ? nuad.DayGainRedDiamond : nuad.CurrentValue).ToString() + " / " + nuad.DayGainRedDiamond.ToString() + " )";
                CompareValue = nuad.DayGainRedDiamond;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }
            if (nuad.TotalGainRedDiamond > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "累积获取" + (nuad.TotalGainRedDiamond / 10000).ToString() + "万红钻 \n( " + (nuad.CurrentValue >= nuad.TotalGainRedDiamond ? nuad.TotalGainRedDiamond : nuad.CurrentValue).ToString() + " / " + nuad.TotalGainRedDiamond.ToString() + " )";
                CompareValue = nuad.TotalGainRedDiamond;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }
            if (nuad.KillBossCount > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "任意炮倍击杀" + (nuad.KillBossCount).ToString() + "次BOSS \n( " + (nuad.CurrentValue >= nuad.KillBossCount ? nuad.KillBossCount : nuad.CurrentValue).ToString() + " / " + nuad.KillBossCount.ToString() + " )";
                CompareValue = nuad.KillBossCount;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }
            if (nuad.ClearDayGiftCount > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "累积" + (nuad.ClearDayGiftCount).ToString() + "天清空每日必买 \n( " + (nuad.CurrentValue >= nuad.ClearDayGiftCount ? nuad.ClearDayGiftCount : nuad.CurrentValue).ToString() + " / " + nuad.ClearDayGiftCount.ToString() + " )";
                CompareValue = nuad.ClearDayGiftCount;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }
            if (nuad.TotalTaskFinishCount > 0)
            {
                item.transform.Find("Description").GetComponent<Text>().text = "累积" + (nuad.TotalTaskFinishCount).ToString() + "天完成全部任务 \n( " + (nuad.CurrentValue >= nuad.TotalTaskFinishCount ? nuad.TotalTaskFinishCount : nuad.CurrentValue).ToString() + " / " + nuad.TotalTaskFinishCount.ToString() + " )";
                CompareValue = nuad.TotalTaskFinishCount;
                item.transform.Find("LoginBg").gameObject.SetActive(true);
            }

            item.transform.Find("Title").GetComponent<Text>().text = nuad.RedPacket.ToString() + "元红包";

            // A claimed item shows only HasGet; an unclaimed item shows exactly one of the goto or
            // claim buttons, chosen by whether progress has reached the target.
            item.transform.Find("HasGet").gameObject.SetActive(nuad.IsGet);
            if (!nuad.IsGet)
            {
                item.transform.Find("BtnGotoFinish").gameObject.SetActive(nuad.CurrentValue < CompareValue);
                item.transform.Find("BtnGet").gameObject.SetActive(nuad.CurrentValue >= CompareValue);
            }
            else
            {
                item.transform.Find("BtnGotoFinish").gameObject.SetActive(false);
                item.transform.Find("BtnGet").gameObject.SetActive(false);
            }

            //奖励
            item.transform.Find("Reward/Image/Text").GetComponent<Text>().text = nuad.RedPacket.ToString();

            item.transform.Find("BtnGotoFinish").GetComponent<Button>().onClick.RemoveAllListeners();
            // The goto action depends on which fields are positive, and an item with several
            // positive fields runs every matching branch.
            item.transform.Find("BtnGotoFinish").GetComponent<Button>().onClick.AddListener(() =>
            {
                //累积登陆
                if (nuad.LoginDay > 0)
                {
                    FlyingComponent.Instance.ShowTips("记得每天登陆就可以领取海量红包哦");
                }

                //等级、红钻、击杀BOSS
                if (nuad.Level > 0 || nuad.DayGainRedDiamond > 0 || nuad.TotalGainRedDiamond > 0 || nuad.KillBossCount > 0)
                {
                    // Level, diamond and boss tasks go to the map unless it is already the current
                    // view, in which case only a tip is shown.
                    if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map))
                    {
                        this.Close();

                        // The map refresh request and CurrentMapId are set to map type 2 before
                        // navigation begins.
                        SessionComponent.Instance.Session.Send(new Actor_StartMapRefresh()
                        {
                            MapType = 2
                        });
                        MapHelper.CurrentMapId = 2;

                        ScreenViewManager.Inst.MainLayer.BeginNavTo(ScreenViewEnum.Map);
                    }
                    else
                    {
                        FlyingComponent.Instance.ShowTips("击落敌机就可以升级哦！");
                    }
                }

                //每日任务
                if (nuad.TotalTaskFinishCount > 0)
                {
                    UIManager.Inst.ShowWindow(WinEnum.Win_Task, true, UILayer.Center);
                }

                //每日必买
                if (nuad.ClearDayGiftCount > 0)
                {
                    UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true, UILayer.Center);
                }
                
            });

            item.transform.Find("BtnGet").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("BtnGet").GetComponent<Button>().onClick.AddListener(() =>
            {
                // The claim request carries Level, LoginDay and the config id; the result comes
                // back through the GetNewUserActivityReward listener registered in Init.
                SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivityReward()
                {
                    Level = nuad.Level,
                    LoginDay = nuad.LoginDay,
                    NewUserActivityId = nuad.NewUserActivityConfigId
                });
            });

            return item;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetData()
        {
            // The threshold is the Exp of the task whose Level equals the current level plus one,
            // and progress is the current Exp divided by it. For example, 300 out of 1200 puts the
            // slider at 0.25. The percent keeps one decimal by multiplying by 1000, truncating,
            // then dividing by 10, so 0.1234 shows as 12.3%. If no task has that level, the bar
            // and percent are left as they were.
            this.LevelText.text = this.NewUserActivityData.Level.ToString();
            var nextLevel = this.NewUserActivityData.Level+1;
            NewUserActivityData NewUserActivity = null;
            foreach (var item in this.NewUserActivityData.NewUserActivitys)
            {
                if (item.Level == nextLevel)
                {
                    NewUserActivity = item;
                    break;
                }
            }
            if (NewUserActivity != null)
            {
                var ExpPercent = (double)this.NewUserActivityData.Exp / (double)NewUserActivity.Exp;
                this.ExpBarSlider.value = float.Parse(ExpPercent.ToString());
                this.ExpPercentText.text = ((int)(ExpPercent * 1000) / 10f).ToString() + "%";
            }

            this.RedPacketText.text = this.NewUserActivityData.RedPacket.ToString() + "元";
        }

        public override void Open()
        {
            base.Open();

            // Each opening requests fresh data; the reply is handled by the listener registered in
            // Init.
            SessionComponent.Instance.Session.Send(new Actor_GetNewUserActivity());

            //新手引导
            NoviceComponent.Instance.ShowNoviceStep(NoviceStepEnum.步骤13);
        }
    }
}
