/*
 * Tracks newbie-guide progress per user in PlayerPrefs and shows guide steps in the novice window.
 * Each shown step writes a per-step flag key and records itself as the latest step under a
 * per-user key. ShowNoviceStep reads both keys to decide whether a step may still be shown. The
 * component also keeps a registry of step targets and a queue holding three first popups in a
 * fixed order. Key lookups read UserComponent.Instance.User, so a user must be loaded first.
 */
using BDFramework.Mgr;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix {
    public class NoviceComponent : Component {
        public static NoviceComponent Instance;

        /// <summary>
        /// Filled by SetStepGameObjectAndAction and keyed by step number.
        /// </summary>
        public Dictionary<int, NoviceStep> NoviceSteps;
        public int AttackMonsterCount;
        /// <summary>
        /// Starts as FuLi, FirstCharge, DiscountStore; ResetFirstPopup restores the same three in
        /// the same order.
        /// </summary>
        public Queue<BDFramework.UI.WinEnum> FirPoputUpQueue;

        public void Awake() {
            Instance = this;
            NoviceSteps = new Dictionary<int, NoviceStep>();
            FirPoputUpQueue = new Queue<BDFramework.UI.WinEnum>();
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_FuLi);
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_FirstCharge);
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_DiscountStore);
        }

        public void ResetFirstPopup() {
            // Clearing first keeps entries from being duplicated when the queue still holds some
            // of them.
            FirPoputUpQueue.Clear();
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_FuLi);
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_FirstCharge);
            FirPoputUpQueue.Enqueue(BDFramework.UI.WinEnum.Win_DiscountStore);
        }

        /// <summary>
        /// 检测是否有新手引导
        /// </summary>
        public bool HasFirstNovieStep() {
            // Returns true once step 1 has been shown for the current user, since ShowNoviceStep
            // writes this key when it shows a step.
            return UnityEngine.PlayerPrefs.HasKey(UserComponent.Instance.User.UserId.ToString() + "_Novice_" + 1);
        }


        /// <summary>
        /// 检测是否有新手引导
        /// </summary>
        public bool HasNovieStep(int step) {
            return UnityEngine.PlayerPrefs.HasKey(UserComponent.Instance.User.UserId.ToString() + "_Novice_" + step);
        }

        /// <summary>
        /// 出发新手引导
        /// </summary>
        public void ShowNoviceStep(int step) {
            var userid = UserComponent.Instance.User.UserId;
            // The step's own flag must be absent. The step must also exceed the stored latest
            // step, unless it is 1 or less; a missing latest key reads as 0. Example: if the
            // latest step is 3, step 2 is skipped even if it was never shown, while step 5 passes.
            // Step 1 passes whenever its own flag is absent.
            if (!UnityEngine.PlayerPrefs.HasKey(userid.ToString() + "_Novice_" + step)) {
                if (step <= 1 || UnityEngine.PlayerPrefs.GetInt(userid.ToString() + "_Novice") < step) {
                    //关闭所有窗口
                    if (step == 7 || step == 8) {
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Pay);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_DiscountStore);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Task);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Get);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_FuLi);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Rank);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Popout);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Setting);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_RedPocket);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_FirstCharge);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Shop);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Email);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_BuyItem);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Vip);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Relief);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Help);
                        ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_NewUserActivity);
                    }
                    // The window is opened before the message is sent, and the step number travels
                    // as a string.
                    ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Novice, true, BDFramework.UFlux.UILayer.Center);
                    BDFramework.UFlux.UIMessageData msg = new BDFramework.UFlux.UIMessageData(BDFramework.UI.WinMsg.Novice, step.ToString());
                    ManagerBase<BDFramework.UFlux.UIManager, BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Novice, msg);
                    // Both keys are written after showing, so each step is shown at most once.
                    // Running step 1 after later steps lowers the stored latest value back to 1.
                    UnityEngine.PlayerPrefs.SetInt(userid.ToString() + "_Novice_" + step, 1);
                    UnityEngine.PlayerPrefs.SetInt(userid.ToString() + "_Novice", step);
                }
            }
        }

        /// <summary>
        /// 设置引导步骤
        /// </summary>
        public void SetStepGameObjectAndAction(int step, GameObject gameObject, Action action = null) {
            // The first registration for a step wins. Later calls with the same step are ignored,
            // leaving the earlier GameObject and Action in place.
            if (!NoviceSteps.ContainsKey(step)) {
                UnityEngine.Debug.Log("设置引导步骤: " + step + ", GameObject:" + gameObject.name);
                NoviceSteps.Add(step, new NoviceStep() { GameObject = gameObject, Action = action });
            }
        }
    }

    /// <summary>
    /// 引导步骤数据
    /// </summary>
    public class NoviceStep {
        /// <summary>
        /// 需要挂载? 暂时没用
        /// </summary>
        public GameObject GameObject;
        /// <summary>
        /// 要触发的方法
        /// </summary>
        public Action Action;
    }
}
