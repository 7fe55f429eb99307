/*
 * Runs one server-driven round of the JuBaoPen score window and its reward hand-off. showData
 * receives an Actor_JuBaoPenDeath with the starting score, fail rate and countdown, clears all
 * bullets and starts CountDownTime. Each GetScore click plays the "dian" animation and a sound and
 * sends an Actor_JuBaoPenReward with IsOver false. The server's reply reaches
 * JuBaoPenNewScoreResult through the proto data listener, which updates Level, currentScore and
 * the labels. GetReward, or the countdown reaching zero, sends IsOver true and calls ShowClose,
 * which hands the reward value to Win_SpecialGet and Win_Game. closeReq and isOver are flags
 * shared with the running countdown.
 */
using System;
using System.Collections;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using ETModel;
using LitJson;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;
using Msg = ETHotfix.Msg;
using SessionComponent = ETHotfix.SessionComponent;

namespace MeldaVex.UI
{
	[UI((int) WinEnum.Win_JuBaoPen, "Windows/UFlux/JuBaoPen/Window_JuBaoPen")]
	public class Window_JuBaoPen: AWindow
	{
		[TransformPath("CountDown")]
		Text countDown;
		[TransformPath("Score")] 
		Text CurrentScore;
		[TransformPath("Fail")] 
		Text FailRate;
		[TransformPath("GetScore")]
		Button getScoreBtn;
		[TransformPath("GetReward")]
		Button GetRewardBtn;
		[TransformPath("JBP")]
		private Transform JBPSpine;

		/// <summary>
		/// ShowClose multiplies Level by the equipped cannon level; 200 is used when no score
		/// message has set it, so cannon level 3 gives 600.
		/// </summary>
		private int Level = 200;
		private bool isOver = false;
		private Actor_JuBaoPenReward jbpData;
		private int currentScore;
		private bool isFighting = false;
		/// <summary>
		/// GetReward, ShowClose and Close all set this flag, and CountDownTime checks it after
		/// every tick so it can stop without sending a final request.
		/// </summary>
		private bool closeReq;
		
		public Window_JuBaoPen(string path) : base(path)
		{
		}

		public Window_JuBaoPen(Transform transform) : base(transform)
		{
		}

		public override void Init()
		{
			base.Init();
			countDown.text = 0.ToString();
			FailRate.text = 0.ToString();
			CurrentScore.text = 0.ToString();
			getScoreBtn.onClick.AddListener(GetNewScore);
			GetRewardBtn.onClick.AddListener(GetReward);
			DataListenerTools.AddListener<Actor_JuBaoPenReward>(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.JuBaoPenReward,JuBaoPenNewScoreResult);
		}

		private async void JuBaoPenNewScoreResult(Actor_JuBaoPenReward message)
		{
			if (message.Error != 0)
			{
				FlyingComponent.Instance.ShowTips(message.Message);
				this.Close();
				return;
			}

			// There is no return here, so the fields below still update, and because IsOver is
			// true the final branch waits one second and calls Close again.
			if (message.IsOver && message.Score == 0)
			{
				FlyingComponent.Instance.ShowTips("很遗憾！聚宝盆点爆了！");
				this.Close();
			}
			jbpData = message;
			Level = message.Score;
			currentScore = message.Score;
			CurrentScore.text = message.Score.ToString();
			FailRate.text = message.FailRate+"%";
			if (jbpData.IsOver)
			{
				await ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>().WaitAsync(1000);
				Close();
			}
			else
			{
				// Each non-final reply grows the spine by 0.02 on every axis: from Open's (0.3,
				// 0.3, 1), one reply gives (0.32, 0.32, 1.02) and five replies give (0.4, 0.4,
				// 1.1).
				JBPSpine.transform.localScale = new Vector3(JBPSpine.transform.localScale.x+0.02f,JBPSpine.transform.localScale.y+0.02f,JBPSpine.transform.localScale.z+0.02f);
			}
		}

		void GetReward()
		{
			Actor_JuBaoPenReward jbp = new Actor_JuBaoPenReward();
			jbp.IsOver = true;
			jbp.Score = currentScore;
			SessionComponent.Instance.Session.Send(jbp);
			closeReq = true;
			this.ShowClose();
		}

		void GetNewScore()
		{
			JBPSpine.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0,"dian",true);
			SoundComponent.Instance.PlayClip("Prefabs/Audio/dianji");
			Actor_JuBaoPenReward jbp = new Actor_JuBaoPenReward();
			jbp.IsOver = false;
			SessionComponent.Instance.Session.Send(jbp);
		}
		
		public override void Open()
		{
			base.Open();
			isOver = false;
			closeReq = false;
			// Auto-fire is switched off through AutoAttackChange while the window is up when it
			// was on at open; Close switches it back on only when this flag is set, then clears
			// the flag.
			isFighting = ETHotfix.Game.Scene.GetComponent<LeanTouchComponent>().IsAutoFire;
			JBPSpine.transform.localScale = new Vector3(0.3f, 0.3f, 1);
			if (isFighting)
			{
				DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange);
				DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange,false,true);
			}
		}

		public void ShowClose()
		{
			if(!IsOpen)
				return;
			this.Close();
			isOver = true;
			closeReq = true;
			countDown.text = 0.ToString();
			FailRate.text = 0.ToString();
			CurrentScore.text = 0.ToString();
			if (isFighting)
			{
				DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange);
				DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange,true,true);
			}
			UIManager.Inst.ShowWindow(WinEnum.Win_SpecialGet, true, UILayer.Top);
			if (MapHelper.GetEquipedCannonMultipleInfo() == null)
			{
				Close();
				return;
			}
			// With a cannon Level of 5 and Level 320 this gives 1600, which is sent as text to
			// both Win_SpecialGet and Win_Game.
			long s = MapHelper.GetEquipedCannonMultipleInfo().Level * Level;
			UIMessageData msgWin_PlaneIn = new UIMessageData(WinMsg.SpecialGet,s.ToString());
			UIManager.Inst.SendMessage(WinEnum.Win_SpecialGet, msgWin_PlaneIn);
			UIMessageData msgWin_Score = new UIMessageData(WinMsg.ShowScore,s.ToString());
			UIManager.Inst.SendMessage(WinEnum.Win_Game, msgWin_Score);
		}

		public override void Close()
		{
			if(!IsOpen)
				return;
			base.Close();
			closeReq = true;
			if (isFighting)
			{
				DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange);
				DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,Msg.AutoAttackChange,true,true);
				isFighting = false;
			}
		}

		[UIMessage((int)WinMsg.JuBaoPen)]
		public void showData(UIMessageData message)
		{
			if (message == null)
			{
				Close();
				return;
			}
			Actor_JuBaoPenDeath actorJuBaoPen = message.GetData<Actor_JuBaoPenDeath>();
			Level = actorJuBaoPen.Score;
			currentScore = actorJuBaoPen.Score;
			ETHotfix.Game.Scene.GetComponent<FireComponent>().ClearAllBullet();
			FailRate.text = actorJuBaoPen.FailRate + "%";
			CurrentScore.text = actorJuBaoPen.Score.ToString();
			countDown.text = actorJuBaoPen.CountDown.ToString();
			// Each showData call starts a new countdown coroutine from the message's CountDown
			// value.
			IEnumeratorTool.StartCoroutine(CountDownTime(actorJuBaoPen.CountDown));
		}

		IEnumerator CountDownTime(int time)
		{
			Actor_JuBaoPenReward GetReward = new Actor_JuBaoPenReward();
			// With time 3 the label shows 2, 1 and 0 a second apart, then IsOver true is sent and
			// ShowClose runs. If isOver is already true the request goes out at once. A closeReq
			// seen after any tick ends the coroutine with no request.
			while (time>0&&!isOver)
			{
				yield return new WaitForSeconds(1);
				time--;
				countDown.text = time.ToString();
				if (closeReq)
				{
					yield break;
				}
			}

			GetReward.IsOver = true;
			SessionComponent.Instance.Session.Send(GetReward);
			ShowClose();
		}
	}
}
