/*
 * Drives the task window. On Open it asks the server for the user's task list, and the replies
 * arrive through listeners registered once in Init. A reply can replace taskData with the full
 * list, patch it in place for a single claim or a box claim, or trigger a fresh list request after
 * a claim-all. Each path ends in SetTaskData, which redraws liveness, the daily and weekly boxes
 * and the scroll list. OnGetItemByIndex builds each list row on demand from taskData and wires its
 * claim and go-to buttons. The same drawing also raises red-point flags in the custom data
 * listener.
 */
using UnityEngine;
using UnityEngine.UI;
using SuperScrollView;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using ETModel;
using BDFramework.ScreenView;
using BDFramework.UI;

namespace ETHotfix
{
    [UIAttribute((int)WinEnum.Win_Task, "Windows/UFlux/Task/Window_Task")]
    public class Window_Task : AWindow
    {
        
        #region MyRegion

        /// <summary>
        /// Last task snapshot from the server. It is null until the first Msg.Task reply, and
        /// SetTaskData returns early until then.
        /// </summary>
        private Actor_GetUserTask taskData;
        /// <summary>
        /// Records whether the loop list has been initialised. The first SetTaskData call
        /// initialises it, and later calls only refresh the visible rows.
        /// </summary>
        private bool IsInitView = false;
        
        #endregion
        
        #region 构造方法

        public Window_Task(string path) : base(path)
        {
        }

        #endregion

        #region 属性字段

        [TransformPath("BtnClose")]
        private Button CloseBtn;

        [TransformPath("BtnOnKeyGet")]
        private Button OnKeyGetBtn;
        
        [TransformPath("ScrollView")]
        private LoopListView2 LoopListView2;

        [TransformPath("Up/Day/DayLiveness")]
        private Text TodayLiveness;
        
        [TransformPath("Up/Day/LivenessScrollbar")]
        private Scrollbar LivenessBar;

        [TransformPath("Up/Day/Boxs")] 
        private Transform DayBoxsTrans;
        
        [TransformPath("Up/Week/WeekLiveness")]
        private Text WeekLiveness;

        [TransformPath("Up/Week/Reward")]
        private Transform WeekBoxsTrans;

        #endregion

        #region 方法

        public override void Init()
        {
            base.Init();
            
            // 获取任务数据
            DataListenerTools.AddListener<Actor_GetUserTask>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Task, (p) =>
            {
                // A full list replaces the stored snapshot, so any earlier local patches are
                // discarded here.
                taskData = p;

                SetTaskData();
            });
            
            // 完成任务
            DataListenerTools.AddListener<Actor_FinishTask>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.FinishTask, (p) =>
            {
                // Error 0 is treated as success. Any other value shows the server's message and
                // leaves taskData unchanged.
                if (p.Error == 0)
                {
                    ItemGetComponent.Instance.ShowItemGet((int)p.Gold,0,(int)p.Liveness,p.ItemRewards);
                    // Gained liveness is added locally to both the daily and weekly totals instead
                    // of refetching. For example, today 40 plus a reward of 20 gives 60, which may
                    // light more boxes in SetTaskData.
                    taskData.TodayLiveness += (int)p.Liveness;
                    taskData.WeekLiveness += (int)p.Liveness;

                    // Marks every task with the matching id as claimed, so its row shows the
                    // finished state on the redraw below.
                    foreach (ProtoUserTask protoUserTask in taskData.UserTasks)
                    {
                        if (protoUserTask.TaskId == p.TaskId)
                        {
                            protoUserTask.IsGet = true;
                        }
                    }
                    
                    SetTaskData();
                }
                else
                {
                    FlyingComponent.Instance.ShowTips(p.Message);
                }
            });
            
            // 一键领取任务奖励
            DataListenerTools.AddListener<Actor_OnkeyGetTaskReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnekeyGetTaskReward, (p) =>
            {
                if (p.Error == 0)
                {
                    ItemGetComponent.Instance.ShowItemGet((int)p.Gold,0,(int)p.Liveness,p.ItemRewards);
                    // After a claim-all succeeds, the whole list is requested again. The Msg.Task
                    // handler above then stores the reply and redraws.
                    var p1 = new Actor_GetUserTask();
                    SessionComponent.Instance.Session.Send(p1);
                }
                else
                {
                    FlyingComponent.Instance.ShowTips(p.Message);
                }
            });
            
            // 领取活跃度奖励
            DataListenerTools.AddListener<Actor_GetLivenessReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetLivenessReward, (p) =>
            {
                if (p.Error == 0)
                {
                    ItemGetComponent.Instance.ShowItemGet((int)p.Gold,0,0,p.ItemRewards);

                    // Index is the 1-based box number sent by the box buttons below, so Index - 1
                    // picks the array slot. IsWeek chooses between the daily and weekly state
                    // arrays.
                    if (p.IsWeek == false)
                    {
                        taskData.DayBoxGetStates[p.Index - 1] = true;
                    }
                    else
                    {
                        taskData.WeekBoxGetStates[p.Index - 1] = true;
                    }
                    
                    SetTaskData();
                }
                else
                {
                    FlyingComponent.Instance.ShowTips(p.Message);
                }
            });
            
            // Wires the five daily boxes, whose child nodes are named "1" to "5". id is copied on
            // each iteration so each closure sends its own box number rather than the loop
            // variable's final value.
            for (int i = 1; i <= 5; i++)// 每日活跃度宝箱
            {
                var id = i;
                DayBoxsTrans.Find(i + "/LockedBox").GetComponent<Button>().onClick.AddListener(() =>
                {
                    Actor_GetLivenessReward p1 = new Actor_GetLivenessReward();
                    p1.Index = id;
                    p1.IsWeek = false;
                    SessionComponent.Instance.Session.Send(p1);
                });


            }

            // Same wiring for the two weekly boxes, which send IsWeek true.
            for (int i = 1; i <= 2; i++)// 每周宝箱
            {
                var id = i;
                WeekBoxsTrans.Find(i + "/BtnBaoxiang").GetComponent<Button>().onClick.AddListener(() =>
                {
                    Actor_GetLivenessReward p1 = new Actor_GetLivenessReward();
                    p1.Index = id;
                    p1.IsWeek = true;
                    SessionComponent.Instance.Session.Send(p1);
                });
            }

            
            CloseBtn.onClick.AddListener(() =>
            {
                Close();
            });
            
            // Claim-all only sends the request. The UI updates when the Msg.OnekeyGetTaskReward
            // reply arrives.
            OnKeyGetBtn.onClick.AddListener(() =>
            {
                Actor_OnkeyGetTaskReward p = new Actor_OnkeyGetTaskReward();
                SessionComponent.Instance.Session.Send(p);
            });
        }

        public override void Open()
        {
            base.Open();
            
            // Requests the task list each time the window opens. The reply is handled by the
            // Msg.Task listener registered in Init, so Init must run before this.
            Actor_GetUserTask p = new Actor_GetUserTask();
            SessionComponent.Instance.Session.Send(p);
        }

        public void SetTaskData()
        {
            if (taskData == null)
            {
                return;
            }
            
            // Every redraw with data sets the "task_0" red-point key, and AddData is called before
            // each SetData on Msg.RedPoint.
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "task_0", true);

            if (IsInitView == false)
            {
                IsInitView = true;
                // The list size is taken from the task count at first initialisation. Later calls
                // only redraw the visible rows through OnGetItemByIndex.
                LoopListView2.InitListView(taskData.UserTasks.Count, OnGetItemByIndex); 
            }
            else
            {
                LoopListView2.RefreshAllShownItem();
            }

            TodayLiveness.text = taskData.TodayLiveness.ToString();
            // Bar size is today's liveness divided by 150. For example, 75 gives 0.5 and 150 gives
            // a full bar.
            LivenessBar.size = taskData.TodayLiveness / 150f;

            for (int i = 1; i <= 5; i++)// 每日活跃度宝箱
            {
                DayBoxsTrans.Find(i + "/Liveness").GetComponent<Text>().text = taskData.DayBoxLivenessValue[i - 1].ToString();
                // Light shows when a box is unclaimed and today's liveness has reached its
                // threshold; for example, a threshold of 60 with liveness 75 lights it. Claimed
                // boxes switch from LockedBox to OpenedBox.
                DayBoxsTrans.Find(i + "/Light").gameObject.SetActive(taskData.DayBoxGetStates[i-1] == false &&
                                                                     taskData.TodayLiveness >= taskData.DayBoxLivenessValue[i - 1]);
                DayBoxsTrans.Find(i + "/LockedBox").gameObject.SetActive(taskData.DayBoxGetStates[i - 1] == false);
                DayBoxsTrans.Find(i + "/OpenedBox").gameObject.SetActive(taskData.DayBoxGetStates[i - 1] == true);                      

                // The same claimable condition also raises the "task_1" red-point key.
                if (taskData.DayBoxGetStates[i - 1] == false &&
                    taskData.TodayLiveness >= taskData.DayBoxLivenessValue[i - 1])
                {
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "task_1", true);
                }
            }
            
            WeekLiveness.text = taskData.WeekLiveness.ToString();

            for (int i = 1; i <= 2; i++)// 每周宝箱
            {
                WeekBoxsTrans.Find(i + "/Text").GetComponent<Text>().text = taskData.WeekBoxLivenessValue[i - 1].ToString();
                // Weekly boxes only toggle their IsGet marker. Unlike the daily boxes, no light or
                // red point is set here.
                WeekBoxsTrans.Find(i + "/IsGet").gameObject.SetActive(taskData.WeekBoxGetStates[i-1]);
            }
        }
        
        /// <summary>
        /// Row builder passed to LoopListView2. It returns null for any index outside the current
        /// task list.
        /// </summary>
        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            if (index < 0 || index >= taskData.UserTasks.Count)
            {
                return null;
            }

            ProtoUserTask task = taskData.UserTasks[index];
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");

            item.transform.Find("Title").GetComponent<Text>().text = task.TaskName;
            item.transform.Find("Description").GetComponent<Text>().text = task.TaskDescription;

            // A row has three states. Unclaimed and short of target shows progress and the go-to
            // button. Unclaimed at target shows the claim button and raises "task_1". Claimed
            // shows only HasFinished, with an empty count.
            if (task.IsGet == false)
            {
                item.transform.Find("Count").GetComponent<Text>().text =
                    task.CurrentValue.ToString() + " / " + task.FocusValue.ToString();
                item.transform.Find("HasFinished").gameObject.SetActive(false);
                
                // For example, CurrentValue 3 with FocusValue 3 makes the row claimable, while 2
                // of 3 shows "2 / 3" with the go-to button.
                if (task.CurrentValue >= task.FocusValue)
                {
                    item.transform.Find("BtnGotoFinish").gameObject.SetActive(false);
                    item.transform.Find("BtnGet").gameObject.SetActive(true);
                
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "task_1", true);
                }
                else
                {
                    item.transform.Find("BtnGotoFinish").gameObject.SetActive(true);
                    item.transform.Find("BtnGet").gameObject.SetActive(false);
                }
            }
            else
            {
                item.transform.Find("BtnGotoFinish").gameObject.SetActive(false);
                item.transform.Find("BtnGet").gameObject.SetActive(false);
                item.transform.Find("HasFinished").gameObject.SetActive(true);

                item.transform.Find("Count").GetComponent<Text>().text = "";
            }
            
            item.transform.Find("1/Image/Text").GetComponent<Text>().text = task.GoldReward.ToString();
            item.transform.Find("2/Image/Text").GetComponent<Text>().text = task.LivenessReward.ToString();

            // The list reuses row items, so old listeners are removed before this task's listener
            // is added. Otherwise one tap could send claims for several tasks.
            item.transform.Find("BtnGet").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("BtnGet").GetComponent<Button>().onClick.AddListener(() =>
            {
                // The claim reply arrives on Msg.FinishTask, whose handler marks the task claimed
                // and redraws.
                Actor_FinishTask p = new Actor_FinishTask();
                p.TaskId = task.TaskId;
                SessionComponent.Instance.Session.Send(p);
            });
            
            var taskId = task.TaskId;
            
            item.transform.Find("BtnGotoFinish").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("BtnGotoFinish").GetComponent<Button>().onClick.AddListener(() =>
            {
                Close();
                
                // Task id 8 opens the FuLi window with message argument "2", and task id 9 opens
                // the shop. Any other task starts a refresh of map type 2, sets the current map id
                // to 2 and navigates to the map screen. The task window closes first in every
                // case.
                if (taskId == 8)
                {
                    ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                    UIManager.Inst.ShowWindow(WinEnum.Win_FuLi, true, UILayer.Center);
                    UIManager.Inst.SendMessage(WinEnum.Win_FuLi,  new UIMessageData(WinMsg.ShowFuLi, "2"));
                }
                else if (taskId == 9)
                {
                    ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/click", 0.6f);
                    UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true, UILayer.Center);
                }
                else
                {
                    Actor_StartMapRefresh p8 = new Actor_StartMapRefresh()
                    {
                        MapType = 2
                    };
                    SessionComponent.Instance.Session.Send(p8);
                    MapHelper.CurrentMapId = 2;
                    ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);  
                }
                
            });

            return item;
        }

        #endregion
    }
}
