/*
 * Shows the cannon multiple list in a recycled scroll view, where each row can be unlocked or
 * equipped through server requests. Row state comes from the shared MapHelper.CannonMultipleInfos
 * entries; the reply listeners registered in Init update those entries and redraw rows. The
 * highest unlocked entry, cached on each Open and after each unlock, decides which single locked
 * row shows its price. Row clicks write the selection fields, and the unlock reply reads them to
 * know which rows to redraw.
 */
using BDFramework.ResourceMgr;
using BDFramework.Sql;
using BDFramework.DataListener;
using UnityEngine;
using UnityEngine.UI;
using BDFramework.Mgr;
using BDFramework.UFlux;
using SuperScrollView;
using BDFramework.UI;
using ETHotfix;
using Msg = ETHotfix.Msg;

namespace MeldaVex.UI
{
	[UIAttribute((int)WinEnum.Win_CannonMultiple, "Windows/UFlux/CannonMultiple/Window_CannonMultiple")]
	public class Window_CannonMultiple : AWindow<PropsCannonMultipleWindow>
	{

		[TransformPath("ScrollView")]
		public Transform ScrollViewCannonMultiple;


		private LoopListView2 loopListView2;
		private bool _isLoopListViewInit = false;

		/// <summary>
		/// CannonMultipleId of the highlighted row; it starts at 1.
		/// </summary>
		private int currentSelectId = 1;
		private int currentSelectIndex = 0;
		/// <summary>
		/// Set to the index of the last equipped row drawn by OnGetItemByIndex.
		/// </summary>
		private int currentEquipIndex = 0;
		/// <summary>
		/// Highest unlocked entry. Rows compare their id against its id plus one, so it must be set
		/// by Open before any row is drawn.
		/// </summary>
		private CannonMultipleInfo maxCannonMultipleInfo = null;




		public Window_CannonMultiple(string path) : base(path)
		{
		}

		public Window_CannonMultiple(Transform transform)
			: base(transform)
		{
		}
		public override void Init()
		{
			

			base.Init();
			loopListView2 = ScrollViewCannonMultiple.GetComponent<LoopListView2>();


			DataListenerTools.AddListener(DataListenerServer.Create("ChangeWindow"), Msg.ChangeWindow, (o) => { OnChangeWindowListener(o); });
			DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockCannonMultiple, onUnLockCannonMultipe);
			// Marks only the entry with the returned id as equipped and clears all others, so at
			// most one entry is equipped. All visible rows are redrawn because the previously
			// equipped row changes too. Replies with a non-zero Error are dropped.
			DataListenerTools.AddListener(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipCannonMultiple, (o) =>
			{
				var data = o as ETHotfix.Actor_CannonMultipleEquip;
				if (data.Error != 0) return;
				foreach (var item in MapHelper.CannonMultipleInfos) item.IsEquip = item.CannonMultipleId == data.CannonMultipleId;
				loopListView2.RefreshAllShownItem();
			});
			
		}
		/// <summary>
		/// On success the entry becomes unlocked but not equipped, and the cached maximum is
		/// recomputed. The clicked row and the one below it are both redrawn because the next row's
		/// price text depends on the new maximum; unlocking id 4 at index 3 makes index 4 (id 5)
		/// show its price. On failure the server message is shown.
		/// </summary>
		private void onUnLockCannonMultipe(object obj)
		{
			ETHotfix.Actor_CannonMultipleUnLock actor_CannonMultipleUnLock = obj as ETHotfix.Actor_CannonMultipleUnLock;

			if (actor_CannonMultipleUnLock.Error == 0)
			{
				foreach (var item in MapHelper.CannonMultipleInfos)
				{
					if (item.CannonMultipleId == actor_CannonMultipleUnLock.CannonMultipleId)
					{
						item.IsUnLock = true;

						item.IsEquip = false;

						break;
					}
				}
				maxCannonMultipleInfo = MapHelper.CannonMultipleMaxUnloCkInfo();

				loopListView2.RefreshItemByItemIndex(currentSelectIndex);
				loopListView2.RefreshItemByItemIndex(currentSelectIndex + 1);

				FlyingComponent.Instance.ShowTips("解锁成功！");
			}
			else
			{
				FlyingComponent.Instance.ShowTips(actor_CannonMultipleUnLock.Message);
			}
		}

		private void OnChangeWindowListener(object o)
		{
			if ((int)o == (int)WinEnum.Win_CannonMultiple)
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

		public override void Open()
		{
			base.Open();

			// Props.PropsLevelItems is emptied on every Open.
			Props.PropsLevelItems.Clear();
			BDebug.LogError("Count---->" + MapHelper.CannonMultipleInfos.Count);
			// Recomputed before rows are drawn, because OnGetItemByIndex reads it.
			maxCannonMultipleInfo = MapHelper.CannonMultipleMaxUnloCkInfo();
			if (!_isLoopListViewInit)
			{
				loopListView2.InitListView(MapHelper.CannonMultipleInfos.Count, OnGetItemByIndex);
				_isLoopListViewInit = true;
			}

		}


		/// <summary>
		/// A row shows UseState when equipped, UnlockState when locked, and UnUseState when
		/// unlocked but not equipped.
		/// </summary>
		LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
		{
			if (index < 0 || index >= MapHelper.CannonMultipleInfos.Count)
			{
				return null;
			}



			LoopListViewItem2 listItem = listView.NewListViewItem("ItemPrefab");


			listItem.transform.Find("Select").gameObject.SetActive(MapHelper.CannonMultipleInfos[index].CannonMultipleId == currentSelectId);


			listItem.transform.Find("Name").GetComponent<Text>().text = MapHelper.CannonMultipleInfos[index].Name;
			listItem.transform.Find("DamageText").GetComponent<Text>().text = MapHelper.CannonMultipleInfos[index].Level + "伤害";

			var isUnLock = MapHelper.CannonMultipleInfos[index].IsUnLock;
			var isEquip = MapHelper.CannonMultipleInfos[index].IsEquip;
			if (isEquip == true)
			{
				currentEquipIndex = index;
			}
			Button UserBtn = listItem.transform.Find("StateButton/UseState").GetComponent<Button>();
			Button UnLockBtn = listItem.transform.Find("StateButton/UnlockState").GetComponent<Button>();
			Button UnUserBtn = listItem.transform.Find("StateButton/UnUseState").GetComponent<Button>();
			// Only the first locked row after the highest unlocked one shows its price. If id 3 is
			// the highest unlocked, id 4 shows its cost and later locked rows show placeholder
			// text. Amounts of 10000 and up are divided by 10000 and shown with a unit suffix.
			if (MapHelper.CannonMultipleInfos[index].CannonMultipleId == maxCannonMultipleInfo.CannonMultipleId + 1)
			{
				listItem.transform.Find("StateButton/UnlockState/CurrencyAmount").GetComponent<Text>().text =
				MapHelper.CannonMultipleInfos[index].UnLockRedDiamond >= 10000?
				(MapHelper.CannonMultipleInfos[index].UnLockRedDiamond/ 10000)+"万":
				MapHelper.CannonMultipleInfos[index].UnLockRedDiamond + "";
			}
			else
			{
				listItem.transform.Find("StateButton/UnlockState/CurrencyAmount").GetComponent<Text>().text = "？？？";
			}
			
			UserBtn.gameObject.SetActive(isEquip);
			UnLockBtn.gameObject.SetActive(!isUnLock);
			UnUserBtn.gameObject.SetActive(isUnLock && !isEquip);

			// Row objects are recycled, so listeners from the row's earlier contents are removed
			// before new ones capture this index.
			UserBtn.onClick.RemoveAllListeners();
			UnLockBtn.onClick.RemoveAllListeners();
			UnUserBtn.onClick.RemoveAllListeners();

			UserBtn.onClick.AddListener(() =>
			{
             
			});
			UnLockBtn.onClick.AddListener(() =>
			{
				currentSelectIndex = index;
				int tCurrentSelectId = currentSelectId;
				currentSelectId = MapHelper.CannonMultipleInfos[index].CannonMultipleId;
				// The previous selection's id minus one is used as its list index, so ids are
				// expected to run from 1 in list order.
				loopListView2.RefreshItemByItemIndex(tCurrentSelectId - 1);

				listItem.transform.Find("Select").gameObject.SetActive(MapHelper.CannonMultipleInfos[index].CannonMultipleId == currentSelectId);
				
				// The reply arrives through onUnLockCannonMultipe.
				SessionComponent.Instance.Session.Send(new ETHotfix.Actor_CannonMultipleUnLock()
				{
					CannonMultipleId = MapHelper.CannonMultipleInfos[index].CannonMultipleId
				});

				
			});
			UnUserBtn.onClick.AddListener(() =>
			{
				currentSelectIndex = index;
				int tCurrentSelectId = currentSelectId;
				currentSelectId = MapHelper.CannonMultipleInfos[index].CannonMultipleId;
				loopListView2.RefreshItemByItemIndex(tCurrentSelectId - 1);

				listItem.transform.Find("Select").gameObject.SetActive(MapHelper.CannonMultipleInfos[index].CannonMultipleId == currentSelectId);

				// Requests equipping for an unlocked row that is not equipped; the reply is
				// handled by the listener in Init.
				SessionComponent.Instance.Session.Send(new ETHotfix.Actor_CannonMultipleEquip()
				{
					CannonMultipleId = MapHelper.CannonMultipleInfos[index].CannonMultipleId
				});
			});

			//武器品阶显示
			BResources.AsyncLoad<GameObject>("Prefabs/Quality/" + MapHelper.CannonMultipleInfos[index].Quality, (spr) =>
			{
				if (spr != null)
				{
					listItem.transform.Find("ItemBG").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
				}
			});




			// Like the quality background above, the icon comes from a prefab whose SpriteRenderer
			// sprite is copied in once loading finishes.
			BResources.AsyncLoad<GameObject>("Prefabs/CannonMultiple/" + MapHelper.CannonMultipleInfos[index].PrefabPath, (spr) =>
			{
				if (spr != null)
				{
					listItem.transform.Find("ItemImg").GetComponent<Image>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
				}
			});


			listItem.transform.GetComponent<Button>().onClick.RemoveAllListeners();
			// Clicking the row only moves the highlight; no request is sent.
			listItem.transform.GetComponent<Button>().onClick.AddListener(() =>
			{
				currentSelectIndex = index;
				int tCurrentSelectId = currentSelectId;
				currentSelectId = MapHelper.CannonMultipleInfos[index].CannonMultipleId;
				loopListView2.RefreshItemByItemIndex(tCurrentSelectId - 1);

				listItem.transform.Find("Select").gameObject.SetActive(MapHelper.CannonMultipleInfos[index].CannonMultipleId == currentSelectId);
				
				return;
			});


			return listItem;
		}
	}
}
