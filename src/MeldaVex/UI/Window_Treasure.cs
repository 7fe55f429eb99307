/*
 * Runs a timed treasure round. The server's reward message sets a multiplier and a countdown, the
 * player taps one of six score buttons or the reward button to reveal the multiplier, and closing
 * pays out. Open pauses auto-fire if it was on, and Close turns it back on through the
 * AutoAttackChange data key. Both coroutines end by calling Close, which is guarded by IsOpen;
 * isOver stops the other coroutine's loop. Close asks for a user info refresh, then sends the
 * reward (cannon level times multiplier) to the special-get window and the game window.
 */
using System.Collections;
using System.Collections.Generic;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using ETModel;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace MeldaVex.UI
{
    [UIAttribute((int)WinEnum.Win_Treasure, "Windows/UFlux/Treasure/Window_Treasure")]
    public class Window_Treasure : AWindow
    {
        [TransformPath("CountDown")]
        private Text countDown;

        [TransformPath("GetRewardBtn")] 
        private Button GetRewardBtn;
        
        [TransformPath("ShowScore")] 
        private Transform ShowScoreView;
        
        [TransformPath("ScoreBtnList")] 
        private Transform ScoreBtnList;

        /// <summary>
        /// Set by Close, so any running coroutine stops at its next check.
        /// </summary>
        private bool isOver = false;
        
        /// <summary>
        /// Multiplier taken from the server's Score field. It is shown as x{Level} and used in the
        /// payout.
        /// </summary>
        private int Level;
        
        /// <summary>
        /// Set when the countdown runs out without a tap, so that Close plays the tap animation on
        /// button 1.
        /// </summary>
        private bool isAutoOver;

        /// <summary>
        /// Whether auto-fire was on at Open. Close uses it to decide whether to turn auto-fire back
        /// on.
        /// </summary>
        private bool isFighting;
        public Window_Treasure(string path) : base(path)
        {
        }
        public Window_Treasure(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            countDown.text = 0.ToString();
            
            // The buttons are children named 1 to 6. The index is copied so that each lambda keeps
            // its own number.
            for (int i = 1; i <= 6; i++)
            {
                var index = i;
                ScoreBtnList.Find($"{i}").GetComponent<Button>().onClick.AddListener(() =>
                {
                    ShowScore(index);
                });
            }
            GetRewardBtn.onClick.AddListener(() =>
            {
                // The reward button reveals the score as if button 1 were tapped.
                ShowScore();
            });
            
            ShowScoreView.gameObject.SetActive(false);

        }

        /// <summary>
        /// 显示倍率界面
        /// </summary>
        private void ShowScore(int index = 0)
        {
            if (index != 0)
            {
                 ScoreBtnList.Find($"{index}").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0,"dian02",false);
            }
            else
            {
                ScoreBtnList.Find("1").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0,"dian02",false);
            }
            
            SoundComponent.Instance.PlayClip("Prefabs/Audio/dianji", 1.0f);
            ShowScoreView.gameObject.SetActive(true);
            ShowScoreView.Find("Text").GetComponent<Text>().text = $"x{Level}倍";
            // The reveal lasts 2 seconds and then the window closes, unless it has closed sooner.
            IEnumeratorTool.StartCoroutine(ShowScoreTime(2));
            
        }
        
        private IEnumerator ShowScoreTime(int time)
        {
            while (time > 0 && !isOver)
            {         
                yield return new WaitForSeconds(1);
                time--;
            }
            Close();
        }
        
        public override void Open()
        {
            base.Open();
            isAutoOver = false;
            isOver = false;
            ShowScoreView.gameObject.SetActive(false);
            // Read before pausing, so that Close only turns auto-fire back on if it was on.
            isFighting = ETHotfix.Game.Scene.GetComponent<LeanTouchComponent>().IsAutoFire;
            
            if (isFighting)
            {
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false, true);
            }
            
            for (int i = 1; i <= 6; i++)
            {
                // All six buttons loop their idle animation until one is tapped.
                ScoreBtnList.Find($"{i}").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0,"dian01",true);
            }
        }

        public override void Close()
        {
            // The taps and both coroutines can all reach Close, so this guard makes every call
            // after the first do nothing.
            if (!IsOpen)
            {
                return;
            }
            
            base.Close();
            
            if (isFighting)
            {
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, true, true);
                
            }

            if (isAutoOver)
            {
                 ScoreBtnList.Find("1").GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0,"dian02",false);
            }
            isOver = true;
            countDown.text = 0.ToString();
            ShowScoreView.gameObject.SetActive(false);
            
            //刷新用户信息
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ReGetUserInfo);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ReGetUserInfo, "", true);
            
            //打开领取奖励的界面
            UIManager.Inst.ShowWindow(WinEnum.Win_SpecialGet, true,UILayer.Top);

            // Without equipped cannon info, no payout message is sent.
            if (MapHelper.GetEquipedCannonMultipleInfo() == null)
            {
                Close();
                return;
            }
            // Payout example: cannon level 10 and multiplier 3 give 30.
            long num = MapHelper.GetEquipedCannonMultipleInfo().Level * Level;
            
            UIMessageData msg = new UIMessageData(WinMsg.SpecialGet, num.ToString());
            UIManager.Inst.SendMessage(WinEnum.Win_SpecialGet, msg);
            
            UIMessageData msg1 = new UIMessageData(WinMsg.ShowScore, num.ToString());
            UIManager.Inst.SendMessage(WinEnum.Win_Game, msg1);
            
        }


        [UIMessage((int) WinMsg.Treasure)]
        public void showData(UIMessageData message)
        {
            if (message == null)
            {
                Close();
                return;
            }

            Actor_TreasureReward info = message.GetData<Actor_TreasureReward>();
            Level = info.Score;
            
            // Clears all bullets when the round starts.
            ETHotfix.Game.Scene.GetComponent<ETHotfix.FireComponent>().ClearAllBullet();
            countDown.text = info.CountDown.ToString();
            IEnumeratorTool.StartCoroutine(CountDownTime(info.CountDown));
        }

        

        private IEnumerator CountDownTime(int time)
        {
            // The display drops by one each second. For example, a countdown of 3 shows 2, 1 and
            // 0, then the window closes.
            while (time > 0 && !isOver)
            {         
                yield return new WaitForSeconds(1);
                time--;
                countDown.text = time.ToString();
            }
            
            isAutoOver = true;
            Close();
        }
        
    }
}
