/*
 * Runs a Unity window with five toggle-selected tabs, each showing one panel under "Infos" that is
 * filled from server replies. Init wires the buttons and registers listeners by Msg id on the
 * proto data listener server. Turning a tab on sends that tab's request over the session, and the
 * matching listener redraws the panel through one of the Show methods. Sign-in, online, cat and
 * card claims send reward requests; on success they show the gained items and redraw, and on
 * failure they show the server message. Open always asks for sign-in data, and red-point state is
 * written to the custom listener server under keys such as "sign_1" and "online_0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDFramework;
using BDFramework.UFlux;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using UnityEngine;
using UnityEngine.UI;
using Game;
using BDFramework.Core.Tools;
using BDFramework.UI;

namespace ETHotfix
{
	[UI((int)WinEnum.Win_FuLi, "Windows/UFlux/FuLi/Window_FuLi")]
	public class Window_FuLi : AWindow
	{
		/// <summary>
		/// Last sign-in reply, stored in the Actor_GetSign listener before the day list is redrawn.
		/// </summary>
		public Actor_GetSign signData;
		/// <summary>
		/// Last successful sign reward reply; RenewSignData tests its Day.
		/// </summary>
		public Actor_GetSignReward SignReward;

		[TransformPath("BtnClose")] public Button BtnClose;

		/// <summary>
		/// Each toggle pairs with the Infos child of the same name. OnMenuChange shows the panel
		/// whose toggle is on and requests its data.
		/// </summary>
		[TransformPath("Btn/Viewport/Content/Daily")] public Toggle BtnDaily;
		[TransformPath("Btn/Viewport/Content/Online")] public Toggle BtnOnline;
		[TransformPath("Btn/Viewport/Content/Cat")] public Toggle BtnCat;
		[TransformPath("Btn/Viewport/Content/Pig")] public Toggle BtnPig;
		[TransformPath("Btn/Viewport/Content/Card")] public Toggle BtnCard;

		[TransformPath("Infos/Daily")] public Transform DailyInfo;
		[TransformPath("Infos/Online")] public Transform OnlineInfo;
		[TransformPath("Infos/Cat")] public Transform CatInfo;
		[TransformPath("Infos/Pig")] public Transform PigInfo;
		[TransformPath("Infos/Card")] public Transform CardInfo;

		/// <summary>
		/// The children of this transform are named "1" to "7", and each has Flag, maskGet and next
		/// children. ShowSignUI walks them in hierarchy order, while showSignData and RenewSignData
		/// find them by name.
		/// </summary>
		[TransformPath("Infos/Daily/DayList")] public Transform BtnDayList;

		[TransformPath("Infos/Daily/DayList/7")] public Button Day7;
		[TransformPath("Infos/Daily/DayList/1")] public Button Day1;
		[TransformPath("Infos/Daily/DayList/2")] public Button Day2;
		[TransformPath("Infos/Daily/DayList/3")] public Button Day3;
		[TransformPath("Infos/Daily/DayList/4")] public Button Day4;
		[TransformPath("Infos/Daily/DayList/5")] public Button Day5;
		[TransformPath("Infos/Daily/DayList/6")] public Button Day6;

		public Window_FuLi(string path) : base(path)
		{
		}

		public override void Init()
		{
			base.Init();

			// Before closing, the handler selects the daily tab and hides every day marker, so the
			// next opening starts from a blank sign list that the Open request fills again.
			BtnClose.onClick.AddListener(() =>
			{
				// If the daily toggle was off, this fires onValueChanged, and OnMenuChange sends
				// an Actor_GetSign request before the window closes.
				BtnDaily.isOn = true;

				foreach (Transform item in BtnDayList)
				{
					item.transform.Find("Flag").gameObject.SetActive(false);
					item.transform.Find("maskGet").gameObject.SetActive(false);
					item.transform.Find("next").gameObject.SetActive(false);
				}

				Close();

				// The popup queue is used only when the lobby is the current main view; in any
				// other view it is left untouched.
				if (ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Lobby) == false)
				{
					return;
				}

				// Only one queued window is shown each time this window closes.
				if (NoviceComponent.Instance.FirPoputUpQueue.Count > 0)
				{
					var win = NoviceComponent.Instance.FirPoputUpQueue.Dequeue();
					UIManager.Inst.ShowWindow(win, true, UILayer.Center);
				}
			});

			PigInfo.transform.Find("ChargeBtn").GetComponent<Button>().onClick.AddListener(() =>
			{
				UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true, UILayer.Center);
			});

			// List position i maps to sign day i + 1, so Day1 sends 1 and Day7 sends 7, whatever
			// the field order above.
			List<Button> list = new List<Button>();
			list.Add(Day1);
			list.Add(Day2);
			list.Add(Day3);
			list.Add(Day4);
			list.Add(Day5);
			list.Add(Day6);
			list.Add(Day7);

			for (int i = 0; i < list.Count; i++)
			{
				// Both values are copied inside the loop so each lambda keeps its own day. A C#
				// for-loop variable is shared by all iterations, so capturing i would make every
				// button send 8.
				int day = i + 1;
				int index = i;
				list[index].onClick.AddListener(() =>
				{
					Actor_GetSignReward msg = new Actor_GetSignReward();
					msg.Day = day;
					SessionComponent.Instance.Session.Send(msg);
				});
			}

			// When today's reward is unclaimed (IsGet false), the sign red point is set under
			// "sign_1"; otherwise it is set under "sign_0". AddData comes before each SetData on
			// Msg.RedPoint, the same pairing used everywhere in this file.
			DataListenerTools.AddListener<Actor_GetSign>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Sign, (p) =>
			{
				signData = p;
				this.ShowSignUI(signData, BtnDayList);

				if (signData.IsGet == false)
				{
					DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
					DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "sign_1", true);
				}
				else
				{
					DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
					DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "sign_0", true);
				}
			});
			// An Error of 0 means success: the items are shown, the day markers advance through
			// RenewSignData, and the sign red point is set to "sign_0". Any other Error shows only
			// the server message.
			DataListenerTools.AddListener<Actor_GetSignReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.SignReward, (p) =>
			{
				if (p.Error == 0)
				{
					ItemGetComponent.Instance.ShowItemGet(p.SignRewards);
					SignReward = p;
					this.RenewSignData(SignReward, this.BtnDayList);
					DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
					DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "sign_0", true);
				}
				else
					FlyingComponent.Instance.ShowTips(p.Message);
			});

			// Online data is redrawn by ShowOnlineUI. A successful claim shows only the first
			// reward entry and then asks for the online data again, which redraws the panel.
			DataListenerTools.AddListener<Actor_OnlineRewardData>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnlineRewardData, ShowOnlineUI);
			DataListenerTools.AddListener<Actor_GetOnlineReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetOnlineReward, (p) =>
			{
				if (p.Error == 0)
				{
					ItemGetComponent.Instance.ShowItemGet((int)p.Rewards[0].ItemId, (int)p.Rewards[0].Num, false, false);
					SessionComponent.Instance.Session.Send(new Actor_OnlineRewardData());
				}
				else
					FlyingComponent.Instance.ShowTips(p.Message);
			});

			DataListenerTools.AddListener<Actor_GetUserZhaoCaiInfo>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.ZhaoCaiInfo, ShowCatUI);
			// A successful cat claim shows its gold under item id 1, the id that ShowSignUI labels
			// as gold, and then asks for the cat info again.
			DataListenerTools.AddListener<Actor_GetZhaoCaiReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetZhaoCaiReward, (p) =>
			{
				if (p.Error == 0)
				{
					ItemGetComponent.Instance.ShowItemGet(1, (int)p.Gold, false, false);
					SessionComponent.Instance.Session.Send(new Actor_GetUserZhaoCaiInfo());
				}
				else
					FlyingComponent.Instance.ShowTips(p.Message);
			});

			// The help text is pushed to the popout window after ShowWindow has been called for it
			// on the Top layer.
			CatInfo.transform.Find("HelpButton").GetComponent<Button>().onClick.AddListener(() =>
			{
				UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
				UIMessageData msg = new UIMessageData(WinMsg.CustomMessage, "1、招财猫每20小时可领取一次。\n2、累计充值1元即可激活招财猫，每次可领取2000金币。\n3、每多充值10元升级一次，每升级一次可多领取2000金币，封顶120万金币。\n4、领取金币招财值清零。\n5、招财值可通过充值或者游戏行为来获得。");
				UIManager.Inst.SendMessage(WinEnum.Win_Popout, msg);
			});

			// The pig panel has only this info listener. Its buy action goes through the popout or
			// shop window, not a reward listener here.
			DataListenerTools.AddListener<Actor_GetUserCunQianBoxInfo>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCunQianBoxReward, ShowPigUI);

			DataListenerTools.AddListener<Actor_GetUserCardInfo>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardInfo, ShowCardUI);
			// A successful card claim shows gold and items, then asks for the card info again so
			// the button changes to its claimed state.
			DataListenerTools.AddListener<Actor_GetUserCardReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardReward, (p) =>
			{
				if (p.Error == 0)
				{
					ItemGetComponent.Instance.ShowItemGet((int)p.Gold, 0, 0, p.Items, false);
					SessionComponent.Instance.Session.Send(new Actor_GetUserCardInfo());
				}
				else
					FlyingComponent.Instance.ShowTips(p.Message);
			});

			// All five toggles share one handler. It ignores a toggle turning off, so only the one
			// turning on triggers the panel switch and the request.
			BtnDaily.onValueChanged.AddListener(this.OnMenuChange);
			BtnOnline.onValueChanged.AddListener(this.OnMenuChange);
			BtnCat.onValueChanged.AddListener(this.OnMenuChange);
			BtnPig.onValueChanged.AddListener(this.OnMenuChange);
			BtnCard.onValueChanged.AddListener(this.OnMenuChange);

			// On first build only the daily panel is visible, matching the Actor_GetSign request
			// that Open sends.
			this.DailyInfo.gameObject.SetActive(true);
			this.OnlineInfo.gameObject.SetActive(false);
			this.CatInfo.gameObject.SetActive(false);
			this.PigInfo.gameObject.SetActive(false);
			this.CardInfo.gameObject.SetActive(false);
		}

		/// <summary>
		/// Item Type 1 fills the "Week" subtree and any other Type fills "Month", so two items of
		/// the same kind write into the same widgets. Each item needs at least one DayItems entry.
		/// The buy button has three states: discounted first purchase, bought (claim or already
		/// claimed), or not bought (full price).
		/// </summary>
		private void ShowCardUI(Actor_GetUserCardInfo obj)
		{
			foreach (var item in obj.Datas)
			{
				var path = item.Type == 1 ? "Week" : "Month";
				CardInfo.Find($"{path}/Gold").GetComponent<Text>().text = "x" + item.Gold.ToString();
				CardInfo.Find($"{path}/1/Num").GetComponent<Text>().text = item.DayGold + "";
				CardInfo.Find($"{path}/2/Num").GetComponent<Text>().text = item.DayItems[0].Num + "";

				// Old handlers are removed first, so repeated refreshes don't stack several pay or
				// claim actions on one button.
				CardInfo.Find($"{path}/Buy").GetComponent<Button>().onClick.RemoveAllListeners();

				if (item.IsNewer)
				{
					CardInfo.Find($"{path}/CustomPrice").gameObject.SetActive(true);
					CardInfo.Find($"{path}/Image").gameObject.SetActive(true);
					CardInfo.Find($"{path}/CustomPrice").GetComponent<Text>().text = "原价" + item.CustomPrice.ToString() + "元";
					CardInfo.Find($"{path}/Buy/Text").GetComponent<Text>().text = "现在" + item.FirstPrice.ToString() + "元";

					CardInfo.Find($"{path}/Buy").GetComponent<Button>().onClick.AddListener(() =>
					{
						// The discount payload is GoodId and FirstPrice joined by "|"; for
						// example, GoodId 12 and FirstPrice 6 give "12|6".
						var str = item.GoodId.ToString() + "|" + item.FirstPrice.ToString();
						UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
						UIMessageData msg = new UIMessageData(WinMsg.ShowDiscountInfo, str);
						UIManager.Inst.SendMessage(WinEnum.Win_Pay, msg);
					});
				}
				else
				{
					CardInfo.Find($"{path}/Image").gameObject.SetActive(false);
					CardInfo.Find($"{path}/CustomPrice").gameObject.SetActive(false);

					if (item.BuyState == true)
					{
						if (item.GetState == true)
						{
							// No listener is added in this state, so the button does nothing until
							// the next info reply.
							CardInfo.Find($"{path}/Buy/Text").GetComponent<Text>().text = "今日已领取";
						}
						else
						{
							CardInfo.Find($"{path}/Buy/Text").GetComponent<Text>().text = "领取奖励";

							// Type is copied into a local so the handler sends the type of this
							// card.
							var type = item.Type;
							CardInfo.Find($"{path}/Buy").GetComponent<Button>().onClick.AddListener(() =>
							{
								SessionComponent.Instance.Session.Send(new Actor_GetUserCardReward { Type = type });
							});
						}
					}
					else
					{
						CardInfo.Find($"{path}/Buy/Text").GetComponent<Text>().text = item.CustomPrice.ToString() + "元";
						// The charge entry is looked up when the panel is drawn and captured by
						// the click handler.
						var iteminfo = ChargeComponent.Instance.GetChargeByGoodId(item.GoodId);

						CardInfo.Find($"{path}/Buy").GetComponent<Button>().onClick.AddListener(() =>
						{
							UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
							UIMessageData msg = new UIMessageData(WinMsg.ShowPayInfo, iteminfo);
							UIManager.Inst.SendMessage(WinEnum.Win_Pay, msg);
						});
					}
				}
			}
		}

		private void ShowPigUI(Actor_GetUserCunQianBoxInfo obj)
		{
			PigInfo.Find($"Gold").GetComponent<Text>().text = obj.Gold.ToString();
			PigInfo.Find($"Down/Text").GetComponent<Text>().text = $"当前VIP存储上限：{obj.LimitGold}";

			// The VIP level comes from the total charge. Below level 9, the slider shows the
			// charge as a fraction of the price of level + 1; for example, total 30 against a
			// price of 100 gives 0.3. From level 9 up the slider is full.
			var level = ChargeComponent.Instance.GetVipLevel(obj.TotalCharge);
			PigInfo.Find($"Down/VIP").GetComponent<Text>().text = $"VIP {level}";

			if (level < 9)
			{
				var data = ChargeComponent.Instance.VipDataList.Find(p => p.Level == level + 1);
				PigInfo.Find($"Down/Slider").GetComponent<Slider>().value = obj.TotalCharge / (float)data.Price;
			}
			else
			{
				PigInfo.Find($"Down/Slider").GetComponent<Slider>().value = 1;
			}

			// The charge entry is used only for the price label when purchases remain.
			var iteminfo = ChargeComponent.Instance.GetChargeByGoodId(obj.GoodId);

			// Listeners are cleared so only one of the two click actions below stays attached.
			PigInfo.Find($"Buy").GetComponent<Button>().onClick.RemoveAllListeners();

			if (obj.TodayCanBuyCount > 0)
			{
				PigInfo.Find($"Buy/Tips").GetComponent<Text>().text = $"今日可砸 {obj.TodayCanBuyCount} 次";
				PigInfo.Find($"Buy/Price").GetComponent<Text>().text = $"{iteminfo.price}元";

				// The whole info reply is handed to the popout window as the message payload.
				PigInfo.Find($"Buy").GetComponent<Button>().onClick.AddListener(() =>
				{
					UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
					UIMessageData msg = new UIMessageData(WinMsg.CunQianBox, obj);
					UIManager.Inst.SendMessage(WinEnum.Win_Popout, msg);
				});
			}
			else
			{
				PigInfo.Find($"Buy/Tips").GetComponent<Text>().text = $"提升VIP等级可以解锁更多次数";
				PigInfo.Find($"Buy/Price").GetComponent<Text>().text = $"今日售完,明日再来";

				PigInfo.Find($"Buy").GetComponent<Button>().onClick.AddListener(() =>
				{
					UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true, UILayer.Center);
				});
			}

		}

		/// <summary>
		/// Before activation (BuyState false) the score shows 0 and the button pays for the first
		/// custom charge priced at exactly 1. After activation the button claims when CanGet is
		/// true and otherwise shows a countdown.
		/// </summary>
		private void ShowCatUI(Actor_GetUserZhaoCaiInfo obj)
		{
			var ScoreText = CatInfo.Find("Score").GetComponent<Text>();
			var GoldText = CatInfo.Find("Gold").GetComponent<Text>();
			var CostText = CatInfo.Find("Cost").GetComponent<Text>();
			var BtnText = CatInfo.Find("Buy/Text").GetComponent<Text>();
			var BtnButton = CatInfo.Find("Buy").GetComponent<Button>();
			BtnButton.onClick.RemoveAllListeners();

			if (obj.BuyState == false)
			{
				ScoreText.text = 0.ToString() ?? "";
				GoldText.text = obj.Gold.ToString();
				CostText.text = "";
				BtnText.text = "1 元激活";

				// Find returns the first entry whose price equals 1.0.
				var iteminfo = ChargeComponent.Instance.GetCustomCharge().Find(p => p.price == (double)1);
				BtnButton.onClick.AddListener(() =>
				{
					UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
					UIMessageData msg = new UIMessageData(WinMsg.ShowPayInfo, iteminfo);
					UIManager.Inst.SendMessage(WinEnum.Win_Pay, msg);
				});
			}
			else
			{
				ScoreText.text = obj.ZhaoCaiValue.ToString() ?? "";
				GoldText.text = obj.Gold.ToString();
				CostText.text = $"领取需消耗 {obj.CostZhaoCaiValue} 招财值";

				if (obj.CanGet)
				{
					CostText.text = $"领取需消耗 {obj.CostZhaoCaiValue} 招财值";
					BtnText.text = $"领取";
					BtnButton.onClick.AddListener(() =>
					{
						SessionComponent.Instance.Session.Send(new Actor_GetZhaoCaiReward());
					});
				}
				else
				{
					// GetSurplusTime is read as seconds; for example, 3725 gives 1 hour, 2 minutes
					// and 5 seconds. The text is fixed when drawn and changes only when new cat
					// info arrives, and no listener is attached while waiting.
					var time = new TimeSpan(0, 0, obj.GetSurplusTime);
					BtnText.text = $"{time.Hours}" + "时" + $"{time.Minutes}" + "分" + $"{time.Seconds}" + "秒后可领取";
				}
			}
		}

		/// <summary>
		/// The online red point is first set to "online_0". It is then set to "online_1" for every
		/// claimable reward found, so the last write decides the state. Type 1 rewards fill the
		/// "Top" row by Index. All other types fill the "Down" row and are counted in full-day
		/// totals.
		/// </summary>
		private void ShowOnlineUI(Actor_OnlineRewardData obj)
		{
			DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
			DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "online_0", true);

			// TodayOnlineTime is in seconds, and item.Time is compared with it directly, so 1800
			// shows as 30 minutes.
			var time = new TimeSpan(0, 0, obj.TodayOnlineTime);
			var timer = "今日在线时长：" + time.Hours + "时" + time.Minutes + "分" + time.Seconds + "秒";
			OnlineInfo.Find($"Top/Timer/Text").GetComponent<Text>().text = timer;
			foreach (var item in obj.RewardDatas)
			{
				// Index and Type are copied into locals for the claim handlers below.
				var index = item.Index;
				var type = item.Type;

				if (item.Type == 1)
				{
					OnlineInfo.Find($"Top/{item.Index}/Get/Text").GetComponent<Text>().text = $"{item.Rewards[0].Num}";

					// The icon loads asynchronously from the item id. The callback runs later, so
					// the image is updated only once the prefab has loaded.
					BResources.AsyncLoad<GameObject>($"Prefabs/Items/{item.Rewards[0].ItemId}", (GameObject spr) =>
					{
						if (spr != null)
						{
							OnlineInfo.Find($"Top/{item.Index}/Get/Item").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
							OnlineInfo.Find($"Top/{item.Index}/Get/Item").GetComponent<Image>().SetNativeSize();
						}
					});

					OnlineInfo.Find($"Top/{item.Index}/Get/Timer/Text").GetComponent<Text>().text = $"{item.Time / 60}分钟";

					OnlineInfo.Find($"Top/{item.Index}/Get/Status").gameObject.SetActive(item.IsGet);

					if (item.IsGet == false)
					{
						OnlineInfo.Find($"Top/{item.Index}/Get/Unlock").gameObject.SetActive(false);
						// A reward that is not yet claimed but has been reached plays "daiji2" and
						// lights the red point. One not yet reached plays "daiji1". The
						// null-conditional chain skips entries that have no BgSpine or animation
						// state.
						if (obj.TodayOnlineTime >= item.Time)
						{
							OnlineInfo.Find($"Top/{item.Index}/BgSpine")?.GetComponent<Spine.Unity.SkeletonGraphic>()?.AnimationState?.SetAnimation(0, "daiji2", true);
							DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
							DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "online_1", true);
						}
						else
						{
							OnlineInfo.Find($"Top/{item.Index}/BgSpine")?.GetComponent<Spine.Unity.SkeletonGraphic>()?.AnimationState?.SetAnimation(0, "daiji1", true);
						}
					}
					else
					{
						OnlineInfo.Find($"Top/{item.Index}/Get/Unlock").gameObject.SetActive(false);
					}

					// Clearing before adding keeps exactly one claim handler on each button across
					// redraws.
					OnlineInfo.Find($"Top/{item.Index}/Get").GetComponent<Button>().onClick.RemoveAllListeners();
					OnlineInfo.Find($"Top/{item.Index}/Get").GetComponent<Button>().onClick.AddListener(() =>
					{
						SessionComponent.Instance.Session.Send(new Actor_GetOnlineReward { Type = type, Index = index });
					});

					// Slider_n covers the span between reward n-1 and reward n. It reads
					// RewardDatas at positions n-2 and n-1, so the Top entries must come first and
					// be in Index order. For example, times 600 and 1800 with 1200 seconds online
					// give (1200-600)/(1800-600) = 0.5. The slider is full once the reward is
					// reached or claimed, and 0 below the previous reward.
					if (item.Index > 1)
					{
						if (item.IsGet == true || obj.TodayOnlineTime >= item.Time)
						{
							OnlineInfo.Find($"Top/Slider_" + item.Index).GetComponent<Slider>().value = 1;
						}
						else
						{
							if (obj.TodayOnlineTime >= obj.RewardDatas[item.Index - 2].Time && obj.TodayOnlineTime <= obj.RewardDatas[item.Index - 1].Time)
							{
								OnlineInfo.Find($"Top/Slider_" + item.Index).GetComponent<Slider>().value = (obj.TodayOnlineTime - obj.RewardDatas[item.Index - 2].Time) / (float)(obj.RewardDatas[item.Index - 1].Time - obj.RewardDatas[item.Index - 2].Time);
							}
							else
							{
								OnlineInfo.Find($"Top/Slider_" + item.Index).GetComponent<Slider>().value = 0;
							}
						}
					}
				}
				else
				{
					// For Down items, Time is a number of full days. The label shows progress as
					// count/required, and unlock is shown only when the count is reached and the
					// reward is unclaimed.
					OnlineInfo.Find($"Down/{item.Index}/Count/Text").GetComponent<Text>().text = obj.FullDayOnlineTimeCount + "/" + item.Time.ToString();

					if (item.IsGet == false)
					{
						OnlineInfo.Find($"Down/{item.Index}/unlock").gameObject.SetActive(obj.FullDayOnlineTimeCount >= item.Time);

						if (obj.FullDayOnlineTimeCount >= item.Time)
						{
							DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
							DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "online_1", true);
						}
					}
					else
					{
						OnlineInfo.Find($"Down/{item.Index}/unlock").gameObject.SetActive(false);
					}

					OnlineInfo.Find($"Down/{item.Index}/Image").GetComponent<Button>().onClick.RemoveAllListeners();
					OnlineInfo.Find($"Down/{item.Index}/Image").GetComponent<Button>().onClick.AddListener(() =>
					{
						SessionComponent.Instance.Session.Send(new Actor_GetOnlineReward { Type = type, Index = index });
					});

					OnlineInfo.Find($"Down/{item.Index}/Status").gameObject.SetActive(item.IsGet);
				}
			}
		}

		/// <summary>
		/// Panels follow the toggle states, and one data request is sent for each toggle that is
		/// on.
		/// </summary>
		private void OnMenuChange(bool arg0)
		{
			if (!arg0)
			{
				return;
			}

			this.DailyInfo.gameObject.SetActive(BtnDaily.isOn);
			this.OnlineInfo.gameObject.SetActive(BtnOnline.isOn);
			this.CatInfo.gameObject.SetActive(BtnCat.isOn);
			this.PigInfo.gameObject.SetActive(BtnPig.isOn);
			this.CardInfo.gameObject.SetActive(BtnCard.isOn);

			if (BtnDaily.isOn)
			{
				SessionComponent.Instance.Session.Send(new Actor_GetSign());
			}

			if (BtnOnline.isOn)
			{
				SessionComponent.Instance.Session.Send(new Actor_OnlineRewardData());
			}

			if (BtnCat.isOn)
			{
				SessionComponent.Instance.Session.Send(new Actor_GetUserZhaoCaiInfo());
			}

			if (BtnPig.isOn)
			{
				SessionComponent.Instance.Session.Send(new Actor_GetUserCunQianBoxInfo());
			}

			if (BtnCard.isOn)
			{
				SessionComponent.Instance.Session.Send(new Actor_GetUserCardInfo());
			}
		}

		/// <summary>
		/// The first six children of the day list, in hierarchy order, take SignConfigs 0 to 5.
		/// Day7 takes each reward of SignConfigs[6] in turn, filling Kuang1, Kuang2 and so on. The
		/// reply therefore needs at least seven configs, and each of the first six needs a reward.
		/// </summary>
		private void ShowSignUI(Actor_GetSign signData, Transform btnDayList)
		{
			int i = 0;

			string name = "";
			string item = "";

			foreach (Transform item2 in btnDayList)
			{
				if (i < 6)
				{
					item2.transform.Find("Kuang/Text").GetComponent<Text>().text = signData.SignConfigs[i].ItemRewards[0].Num + "";

					// Item id 1 and 2 each pick a label and icon name. Any other id clears both,
					// so a value from the previous reward never carries over.
					switch (signData.SignConfigs[i].ItemRewards[0].ItemId)
					{
						case 1:
							name = "金币";
							item = "j3";
							break;
						case 2:
							name = "红钻";
							item = "z2";
							break;
						default:
							name = "";
							item = "";
							break;
					}

					item2.transform.Find("Kuang/Name").GetComponent<Text>().text = name;
					item2.transform.Find("Kuang/Item").GetComponent<Image>().sprite = BResources.Load<GameObject>("Prefabs/Items/" + item).GetComponent<SpriteRenderer>().sprite;
					item2.transform.Find("Kuang/Item").GetComponent<Image>().transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
					// The counter grows only for filled children, so any children after the sixth
					// are skipped.
					i++;
				}
			}

			for (int j = 0; j < signData.SignConfigs[6].ItemRewards.Count; j++)
			{
				switch (signData.SignConfigs[6].ItemRewards[j].ItemId)
				{
					case 1:
						name = "金币";
						item = "j3";
						break;
					case 2:
						name = "红钻";
						item = "z2";
						break;
					default:
						name = "";
						item = "";
						break;
				}
				Day7.transform.Find($"Kuang{j + 1}/Text").GetComponent<Text>().text = signData.SignConfigs[6].ItemRewards[j].Num + "";
				Day7.transform.Find($"Kuang{j + 1}/Name").GetComponent<Text>().text = name;
				Day7.transform.Find($"Kuang{j + 1}/Item").GetComponent<Image>().sprite = BResources.Load<GameObject>("Prefabs/Items/" + item).GetComponent<SpriteRenderer>().sprite;
				Day7.transform.Find($"Kuang{j + 1}/Item").GetComponent<Image>().transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
			}

			// Reward contents are drawn first, and then the claimed, claimable and next markers.
			showSignData(signData, btnDayList);
		}

		private void RenewSignData(Actor_GetSignReward signReward, Transform btnDayList)
		{

			// The condition reads the SignReward field while the finds use the parameter. The
			// listener sets the field to the same reply just before this call. For Day 3, day "3"
			// is masked and "4/next" is shown. From day 7 on, every marker is cleared and day 1 is
			// marked next, starting a new cycle.
			if (SignReward.Day < 7)
			{
				btnDayList.Find($"{signReward.Day}/Flag").gameObject.SetActive(false);
				btnDayList.Find($"{signReward.Day}/maskGet").gameObject.SetActive(true);
				btnDayList.Find($"{signReward.Day}/next").gameObject.SetActive(false);
				btnDayList.Find($"{signReward.Day + 1}/next").gameObject.SetActive(true);
			}
			else
			{
				foreach (Transform item in btnDayList)
				{
					item.Find("Flag").gameObject.SetActive(false);
					item.Find("maskGet").gameObject.SetActive(false);
					item.Find("next").gameObject.SetActive(false);
				}
				btnDayList.Find($"1/next").gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// DayCount is the number of days already claimed, and those days are masked. Day DayCount
		/// + 1 shows next if today is claimed (IsGet), or Flag if it can still be claimed. Later
		/// days are cleared. For example, DayCount 2 with IsGet false masks days 1 and 2, flags day
		/// 3, and clears days 4 to 7. This method only ever turns maskGet on; the close handler and
		/// RenewSignData's wrap-around turn it off.
		/// </summary>
		private void showSignData(Actor_GetSign signData, Transform btnDayList)
		{
			for (int id = 1; id <= 7; id++)
			{
				if (id <= signData.DayCount)
				{
					btnDayList.Find($"{id}").transform.Find("maskGet").gameObject.SetActive(true);
					btnDayList.Find($"{id}/Flag").gameObject.SetActive(false);
					btnDayList.Find($"{id}/next").gameObject.SetActive(false);
					continue;
				}

				if (id == signData.DayCount + 1)
				{
					if (signData.IsGet == true)
					{
						btnDayList.Find($"{id}/next").gameObject.SetActive(true);
					}
					else
					{
						btnDayList.Find($"{id}/Flag").gameObject.SetActive(true);
						btnDayList.Find($"{id}/next").gameObject.SetActive(false);
					}
					continue;
				}

				btnDayList.Find($"{id}/Flag").gameObject.SetActive(false);
				btnDayList.Find($"{id}/next").gameObject.SetActive(false);
			}
		}

		public override void Open()
		{
			base.Open();

			// Sign data is requested on every open, since the daily panel is the one shown by
			// default.
			var msg = new Actor_GetSign();
			SessionComponent.Instance.Session.Send(msg);
		}

		[UIMessage((int)WinMsg.ShowFuLi)]
		private void ShowFuLiMessage(UIMessageData msg)
		{
			// The payload is a number string from "1" to "5" that selects a tab; any other number
			// is ignored, and int.Parse throws on text that is not a number. Setting isOn fires
			// OnMenuChange, which sends that tab's request only if the toggle was off.
			var data = msg.GetData<string>();

			switch (int.Parse(data))
			{
				case 1: BtnDaily.isOn = true; break;
				case 2: BtnOnline.isOn = true; break;
				case 3: BtnCat.isOn = true; break;
				case 4: BtnPig.isOn = true; break;
				case 5: BtnCard.isOn = true; break;
				default: break;
			}
		}
	}
}
