/*
 * Fires pooled bullets from the player's position and tracks each live bullet until it hits
 * something or is cleared. Fire checks the map view, the equipped cannon multiple and gold. When
 * gold is short, it either asks the server for the next-lower multiple or opens a purchase or
 * exchange window and switches auto attack off. Otherwise it lazily builds one LeanGameObjectPool
 * per cannon level, spawns one or three bullets, names each with a fresh GUID and records it in
 * BulletGameObject. OnCollision and ClearAllBullet use that name to find the record, unhook the
 * callback and return the object to its level's pool.
 */
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using BDFramework.UI;
using BDFramework.UFlux;
using Google.Protobuf.Collections;
using ETModel;
using Game;
using Lean.Pool;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FireComponentSystem : AwakeSystem<FireComponent>
    {
        public override void Awake(FireComponent self)
        {
            self.Awake();
        }
    }

    public class FireComponent : Component
    {
        /// <summary>
        /// Keyed by cannon level. Each pool is created on the first shot at that level and reused
        /// afterwards, so a despawn must go to the pool matching the bullet's stored Level.
        /// </summary>
        public Dictionary<long, LeanGameObjectPool> bulletPools = new Dictionary<long, LeanGameObjectPool>();

        /// <summary>
        /// Live bullets keyed by their GameObject name, which is a GUID. The count of this
        /// dictionary caps how many bullets may be in flight.
        /// </summary>
        public Dictionary<string, BulletM> BulletGameObject = new Dictionary<string, BulletM>();

        public PlayerComponent playerComonent;

        public void Awake()
        {
        }

        /// <summary>
        /// When IsQiShe is true, three bullets spawn instead of one. Each guard returns silently
        /// without firing, except the low-gold branch, which shows a tip and then acts on the
        /// shortage.
        /// </summary>
        public void Fire(bool IsQiShe = false)
        {
            if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map))
            {
                return;
            }

            CannonMultipleInfo cannonMultipleInfo = MapHelper.GetEquipedCannonMultipleInfo();
            if (cannonMultipleInfo == null)
            {
                return;
            }
            if (UserComponent.Instance == null)
            {
                return;
            }
            if (UserComponent.Instance.User == null)
            {
                return;
            }
            // Gold is compared against the multiple's Level, the same value used below to pick the
            // bullet pool and prefab path.
            if (UserComponent.Instance.User.Gold < cannonMultipleInfo.Level)
            {
                //金币不足
                FlyingComponent.Instance.ShowTips("金币不足");
                CannonMultipleInfo equipedCannonMultipleInfo = MapHelper.GetEquipedCannonMultipleInfo();
                CannonMultipleInfo lastCannonMultipleInfo = null;
                // Looks for the multiple whose id is one below the equipped one. For example,
                // equipped id 4 searches for id 3, and if no multiple has that id the lookup stays
                // null.
                foreach (var cannonMultipleInfoItem in MapHelper.CannonMultipleInfos)
                {
                    if (cannonMultipleInfoItem.CannonMultipleId == equipedCannonMultipleInfo.CannonMultipleId - 1)
                    {
                        lastCannonMultipleInfo = cannonMultipleInfoItem;
                        break;
                    }
                }
                //降档位
                if (lastCannonMultipleInfo != null)
                {
                    Actor_CannonMultipleEquip act = new Actor_CannonMultipleEquip() { CannonMultipleId = lastCannonMultipleInfo.CannonMultipleId };
                    SessionComponent.Instance.Session.Send(act);
                    // Returns right after the request, so the downgrade path never reaches the
                    // auto attack shutdown below.
                    return;
                }
                else
                {
                    //金币兑换
                    if (UserComponent.Instance.User.RedDiamond < 2500)
                    {
                        // When charge details are loaded, the store shown depends on whether
                        // Newer1YuanChargeId is already in LifeBuyChargeGoods. Without details,
                        // the discount store opens.
                        if (ChargeComponent.Instance.UserChargeDetails != null)
                        {
                            bool have1YuanStore = false;

                            foreach (var item in ChargeComponent.Instance.UserChargeDetails.LifeBuyChargeGoods)
                            {
                                if (item == ChargeComponent.Instance.Newer1YuanChargeId)
                                {
                                    have1YuanStore = true;
                                    break;
                                }
                            }

                            if (have1YuanStore)
                            {
                                UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore);
                            }
                            else
                            {
                                UIManager.Inst.ShowWindow(WinEnum.Win_YiYuanLiBao);
                            }
                        }
                        else
                        {
                            UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore);
                        }
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 5000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "1"));
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 10000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "2"));
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 25000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "3"));
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 50000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "4"));
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 250000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "5"));
                    }
                    else if (UserComponent.Instance.User.RedDiamond < 500000)
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "6"));
                    }
                    else
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                        UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.QuickExchangeGold, "7"));
                    }

                }
                //关闭自动功能
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false);

                return;

            }

            // Bullets leave this count only through OnCollision or ClearAllBullet, so the cap
            // holds until bullets hit something or are cleared.
            if (BulletGameObject.Count >= 20)
            {
                return;
            }

            long mapBallIndex = cannonMultipleInfo.Level;

            // The new pool is configured while disabled and enabled only after Prefab and the
            // other settings are assigned. The prefab path is the level number; for example, level
            // 50 loads Prefabs/Bullet/50.
            if (!bulletPools.ContainsKey(mapBallIndex))
            {
                LeanGameObjectPool leanGameObjectPool = GameObject.AddComponent<LeanGameObjectPool>();
                leanGameObjectPool.enabled = false;

                string path = "Prefabs/Bullet/" + cannonMultipleInfo.Level.ToString();

                leanGameObjectPool.Prefab = BResources.Load<GameObject>(path);
                leanGameObjectPool.Notification = LeanGameObjectPool.NotificationType.IPoolable; // 生成时会通知弹头一些事件
                leanGameObjectPool.Preload = 50;
                leanGameObjectPool.Capacity = 30;
                leanGameObjectPool.Recycle = true;
                leanGameObjectPool.Persist = false;
                leanGameObjectPool.Stamp = false;
                leanGameObjectPool.Warnings = false;
                leanGameObjectPool.enabled = true;

                bulletPools.Add(mapBallIndex, leanGameObjectPool);
            }

            SoundComponent.Instance.Stop("Prefabs/Audio/attack");
            SoundComponent.Instance.PlayClip("Prefabs/Audio/attack", 0.2f);

            Transform playerTrans = Game.Scene.GetComponent<PlayerComponent>().PlayerObj.transform;

            int sanshe = (IsQiShe ? 3 : 1);

            // Spawn points are offsets from the player: 0.5 above it, and for the second and third
            // bullets also 1 unit left and 1 unit right.
            for (int ss = 0; ss < sanshe; ss++)
            {
                GameObject ball = null;
                if (ss == 0)
                {
                    ball = bulletPools[mapBallIndex].Spawn(playerTrans.position + new Vector3(0, 0.5f, 0), Quaternion.identity, null, true);
                }
                else if (ss == 1)
                {
                    ball = bulletPools[mapBallIndex].Spawn(playerTrans.position + new Vector3(-1, 0.5f, 0f), Quaternion.identity, null, true);
                }
                else if (ss == 2)
                {
                    ball = bulletPools[mapBallIndex].Spawn(playerTrans.position + new Vector3(1, 0.5f, 0), Quaternion.identity, null, true);
                }

                // Pooled objects are reused, so the child Image's rotation and scale are reset on
                // every spawn.
                ball.transform.SetParent(GameObject.transform);
                ball.transform.Find("Image").eulerAngles = Vector3.zero;
                ball.transform.Find("Image").localScale = Vector3.one;
                // This GUID name is the key that OnCollision reads back from the hit image's
                // parent.
                ball.name = Guid.NewGuid().ToString();

                // Any Bullet left from an earlier use is destroyed and a fresh one added, so
                // settings such as TriggerAction and the lock start over.
                Bullet bullet = ball.GetComponent<Bullet>();
                if (bullet != null)
                {
                    UnityEngine.Object.Destroy(ball.GetComponent<Bullet>());
                }

                bullet = ball.gameObject.AddComponent<Bullet>();

                if (WorldBossComponent.Instance.IsInBoss)
                {
                    bullet.SetLock(Vector3.zero);
                }

                bullet.TriggerAction = OnCollision;
                BulletGameObject.Add(ball.name, new BulletM() { ObjectId = ball.name, Level = cannonMultipleInfo.Level, Go = ball });
            }

        }

        /// <summary>
        /// Receives the bullet's child image, so its parent's name is the GUID key. The callback is
        /// cleared before despawning so the pooled object cannot report again; an unknown name only
        /// logs an error.
        /// </summary>
        private void OnCollision(Transform bulletimage)
        {
            string uniqueId = bulletimage.parent.name;
            if (BulletGameObject.ContainsKey(uniqueId))
            {
                BulletGameObject[uniqueId].Go.GetComponent<Bullet>().TriggerAction = null;
                bulletPools[BulletGameObject[uniqueId].Level].Despawn(BulletGameObject[uniqueId].Go);
                BulletGameObject.Remove(uniqueId);
            }
            else
            {
                Debug.LogError("不包含");
            }

        }

        /// <summary>
        /// Keys are copied first because entries are removed inside the loop, which would break
        /// enumeration of the dictionary itself.
        /// </summary>
        public void ClearAllBullet()
        {

            List<string> dels = new List<string>();
            foreach (var item in BulletGameObject)
            {
                dels.Add(item.Key);
            }
            foreach (var item in dels)
            {
                if (BulletGameObject.ContainsKey(item))
                {
                    BulletGameObject[item].Go.GetComponent<Bullet>().TriggerAction = null;
                    bulletPools[BulletGameObject[item].Level].Despawn(BulletGameObject[item].Go);
                    BulletGameObject.Remove(item);
                }
            }
        }

    }

    /// <summary>
    /// Record of a live bullet. ObjectId mirrors the GameObject name, and Level selects the pool
    /// the object must return to.
    /// </summary>
    public class BulletM
    {
        public string ObjectId;
        public long Level;
        public GameObject Go;
    }
}
