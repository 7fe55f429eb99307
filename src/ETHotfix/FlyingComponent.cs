/*
 * Drives short-lived flying visuals: text tips, dropped items and coins. Awake publishes the
 * static Instance and builds three object pools, one each for text items, coins and items. The
 * Show methods spawn from these pools. Text objects are handed to the Win_Flying window as a
 * message; items and coins are tweened along DOTween paths toward target transforms and despawned
 * at the path's end. Dispose clears Instance.
 */
using BDFramework;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using Lean.Pool;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FlyingComponentSystem : AwakeSystem<FlyingComponent>
    {
        public override void Awake(FlyingComponent self)
        {
            self.Awake();
        }
    }

    public class FlyingComponent : Component
    {

        public static FlyingComponent Instance { get; private set; }

        public LeanGameObjectPool center2TopPool;
        public LeanGameObjectPool leanCoinObjPool;
        public LeanGameObjectPool leanItemObjPool;

        /// <summary>
        /// Tween targets. They are not set in this class, so they must be assigned before ShowCoins
        /// runs, or before ShowItemDrops runs for the matching item.
        /// </summary>
        public Transform CoinTrans;
        public Transform KuangBaoTrans;
        public Transform BingDongTrans;
        public Transform LingPaiTrans;

        public void Awake()
        {
            Instance = this;

            // Each pool is configured while disabled and enabled only after its settings are
            // assigned. All three share Preload 20 and Capacity 30 and differ only in prefab.
            center2TopPool = GameObject.AddComponent<LeanGameObjectPool>();
            center2TopPool.enabled = false;

            string path = "Windows/UFlux/Flying/FlyingTextItem";

            center2TopPool.Prefab = BResources.Load<GameObject>(path);
            center2TopPool.Notification = LeanGameObjectPool.NotificationType.IPoolable; // 生成时会通知弹头一些事件
            center2TopPool.Preload = 20;
            center2TopPool.Capacity = 30;
            center2TopPool.Recycle = true;
            center2TopPool.Persist = false;
            center2TopPool.Stamp = false;
            center2TopPool.Warnings = false;
            center2TopPool.enabled = true;

            leanCoinObjPool = GameObject.AddComponent<LeanGameObjectPool>();
            leanCoinObjPool.enabled = false;
            string path1 = "Items/gold";

            leanCoinObjPool.Prefab = BResources.Load<GameObject>(path1);
            leanCoinObjPool.Notification = LeanGameObjectPool.NotificationType.IPoolable; // 生成时会通知弹头一些事件
            leanCoinObjPool.Preload = 20;
            leanCoinObjPool.Capacity = 30;
            leanCoinObjPool.Recycle = true;
            leanCoinObjPool.Persist = false;
            leanCoinObjPool.Stamp = false;
            leanCoinObjPool.Warnings = false;
            leanCoinObjPool.enabled = true;

            leanItemObjPool = GameObject.AddComponent<LeanGameObjectPool>();
            leanItemObjPool.enabled = false;

            string path2 = "Items/item";
            leanItemObjPool.Prefab = BResources.Load<GameObject>(path2);
            leanItemObjPool.Notification = LeanGameObjectPool.NotificationType.IPoolable; // 生成时会通知弹头一些事件
            leanItemObjPool.Preload = 20;
            leanItemObjPool.Capacity = 30;
            leanItemObjPool.Recycle = true;
            leanItemObjPool.Persist = false;
            leanItemObjPool.Stamp = false;
            leanItemObjPool.Warnings = false;
            leanItemObjPool.enabled = true;
        }

        /// <summary>
        /// Same spawn as ShowTips, but sent as FlyingText4Center2Top and without calling ShowWindow
        /// first.
        /// </summary>
        public void ShowCenter2Top(string info)
        {
            GameObject FlyingTextItem = center2TopPool.Spawn(Vector3.zero, Quaternion.identity, null);
            FlyingTextItem.transform.Find("Text").GetComponent<Text>().text = info; ;
            FlyingTextItem.transform.Find("Text").GetComponent<Text>().color = Color.white;
            UIMessageData msg = new UIMessageData(WinMsg.FlyingText4Center2Top, FlyingTextItem);
            UIManager.Inst.SendMessage(WinEnum.Win_Flying, msg);
        }

        public void ShowTips(string info)
        {
            GameObject FlyingTextItem = center2TopPool.Spawn(Vector3.zero, Quaternion.identity, null);
            FlyingTextItem.transform.Find("Text").GetComponent<Text>().text = info;
            FlyingTextItem.transform.Find("Text").GetComponent<Text>().color = Color.white;
            // Opens Win_Flying on the top layer before sending, so the tip goes to a shown window.
            UIManager.Inst.ShowWindow(WinEnum.Win_Flying, true, UILayer.Top);

            UIMessageData msg = new UIMessageData(WinMsg.Tips, FlyingTextItem);
            UIManager.Inst.SendMessage(WinEnum.Win_Flying, msg);
        }

        /// <summary>
        /// Scratch lists reused for each drop or coin. Each is cleared before filling, and ToArray
        /// hands DOPath a copy, so reusing the list does not disturb running tweens.
        /// </summary>
        List<Vector3> pathItemPosts = new List<Vector3>();
        List<Vector3> pathPosts = new List<Vector3>();
        /// <summary>
        /// Clears Instance so that callers after disposal see null.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Instance = null;
        }

        public void ShowItemDrops(Vector3 startPos, RepeatedField<ItemInfo> items)
        {
            IEnumeratorTool.StartCoroutine(OnShowItemDrops(startPos, items));
        }
        /// <summary>
        /// Items leave one after another, spaced so the whole batch takes about one second; for
        /// example, 4 items start 0.25 s apart. Each tween lasts 1 s, and the object is then
        /// despawned.
        /// </summary>
        IEnumerator OnShowItemDrops(Vector3 startPos, RepeatedField<ItemInfo> items)
        {
            Vector3 seatItemStartPos = new Vector3(startPos.x, startPos.y, 0f);
            for (int i = 0; i < items.Count; i++)
            {
                GameObject itemObj = leanItemObjPool.Spawn(seatItemStartPos, Quaternion.identity);
                // The icon loads asynchronously, so the sprite may be set after the tween has
                // started. A failed load leaves the pooled object's previous sprite in place.
                BResources.AsyncLoad<GameObject>("Prefabs/Items/" + items[i].ItemId, (spr) =>
                {
                    if (spr != null)
                    {
                        itemObj.transform.Find("icon").GetComponent<SpriteRenderer>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    }
                });
                pathItemPosts.Clear();
                pathItemPosts.Add(seatItemStartPos);
                // Only ids 101, 102 and 103 get a target point; any other id leaves only the start
                // point in the path.
                if (items[i].ItemId == 101)
                {
                    pathItemPosts.Add(KuangBaoTrans.transform.position);
                }
                else if (items[i].ItemId == 102)
                {
                    pathItemPosts.Add(BingDongTrans.transform.position);
                }
                else if (items[i].ItemId == 103)
                {
                    pathItemPosts.Add(LingPaiTrans.transform.position);
                }

                Sequence itemSequence = DOTween.Sequence();

                itemSequence.Append(itemObj.transform.DOPath(pathItemPosts.ToArray(), 1, PathType.CatmullRom, PathMode.Sidescroller2D));
                itemSequence.AppendCallback(() => { leanItemObjPool.Despawn(itemObj, 0); });
                yield return new WaitForSeconds(1f / items.Count);
            }
            // Runs after the last item has started, not after the tweens end, and requests fresh
            // bag data.
            BagComponent.Instance.GetBagInfos();
        }

        public void ShowCoins(Vector3 startPos,int count)
        {
            IEnumeratorTool.StartCoroutine(OnShowCoins(startPos,count));
        }

        /// <summary>
        /// All coins spawn in the same frame. Each starts at a random x offset between -0.3 and 0.3
        /// from startPos, passes 1.5 above startPos, and ends 1 left of CoinTrans and 1 toward +z,
        /// over one second.
        /// </summary>
        IEnumerator OnShowCoins(Vector3 startPos, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Vector3 startPos1 = new Vector3(startPos.x + RandomHelper.RandomNumber(-300, 300) / 1000f, startPos.y, 0f);
                pathPosts.Clear();

                pathPosts.Add(startPos1);
                pathPosts.Add(new Vector3(startPos.x, startPos.y + 1.5f, 0f));
                pathPosts.Add(CoinTrans.transform.position + new Vector3(-1, 0, 1));

                GameObject coinObj = leanCoinObjPool.Spawn(startPos1, Quaternion.identity);

                Sequence mySequence = DOTween.Sequence();

                mySequence.Append(coinObj.transform.DOPath(pathPosts.ToArray(), 1, PathType.Linear, PathMode.Sidescroller2D));
                mySequence.AppendCallback(() => { leanCoinObjPool.Despawn(coinObj, 0); });

            }
            // The single yield comes after the loop, so coins get none of the per-item spacing
            // used in OnShowItemDrops.
            yield return new WaitForEndOfFrame();
        }
    }
}
