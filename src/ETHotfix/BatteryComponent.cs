/*
 * Manages the five battle seats and the heroes placed on them. Awake makes this the static
 * Instance and creates one seat entity per entry in heroIndexs, keyed 0 to 4 in idBatterys.
 * LoadAllBattery and InBattle each turn an in-battle, unlocked BatteryInfo into a HeroET: they
 * move it to a seat's RoleTransf, attach the hero prefab, start an async load that swaps in the
 * current weapon sprite, and record the seat index in heroETs. UnInBattle finds a hero by
 * BatteryId, frees its seat and disposes it. Three event handlers forward the "BatteryInBattle",
 * "BatteryUnLock" and "BatteryLoadAll" events to the scene's BatteryComponent.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using Google.Protobuf.Collections;
using Lean.Pool;
using BDFramework.ResourceMgr;
using BDFramework;
using BDFramework.UI;
using BDFramework.Mgr;
using BDFramework.UFlux;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 炮台数据管理
    /// 2019年2月15日 09:48:30
    /// </summary>
    public class BatteryComponent : Component
    {
        //英雄的坐椅,可以增加一个回收英雄位置的产线
        private List<int> heroIndexs = new List<int>() {0, 1, 2, 3, 4};

        /// <summary>
        /// ID获取Component
        /// </summary>
        readonly Dictionary<long, BatterySeat> idBatterys = new Dictionary<long, BatterySeat>();

        /// <summary>
        /// 加载时的英雄
        /// </summary>
        private readonly Dictionary<HeroET, int> heroETs = new Dictionary<HeroET, int>();

        /// <summary>
        /// LeanGameObjectPool 所有炮台的预制体实例
        /// </summary>
        public Dictionary<long,LeanGameObjectPool> leanGameObjectPool  = new Dictionary<long,LeanGameObjectPool>();

        /// <summary>
        /// Root that seats and heroes hang under. Awake sets it to this component's own GameObject,
        /// and LoadAllBattery reactivates it if it is inactive.
        /// </summary>
        private GameObject batterySeatsObj;

        /// <summary>
        /// Weapon key that Awake passes to MapHelper. Changing it later does not refresh
        /// CurrentCannonMultipleInfo.
        /// </summary>
        public string CurrentWeapon = "1";

        /// <summary>
        /// Can be null. The hero-loading methods then fall back to weapon prefab "10".
        /// </summary>
        public CannonMultipleInfo CurrentCannonMultipleInfo;

        /// <summary>
        /// 单例
        /// </summary>
        public static BatteryComponent Instance { get; private set; }

        /// <summary>
        /// Must run before LoadAllBattery or InBattle, because both look up seats in idBatterys by
        /// seat index.
        /// </summary>
        public void Awake()
        {
            Instance = this;
            batterySeatsObj = GameObject;
            CurrentCannonMultipleInfo = MapHelper.GetCannonMultipleInfoByWeapon(CurrentWeapon);
            // Creates five seat instances under this GameObject, keyed 0 to 4. These keys are the
            // same seat indices that heroETs stores, so a hero's recorded position is also its
            // idBatterys key.
            foreach (var i in heroIndexs)
                idBatterys[i] = ComponentFactory.Create<BatterySeat, GameObject>(GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/Battery/Seat"), GameObject.transform));
        }

        public override void Dispose()
        {

            // Guards against a second Dispose, so seats and pools are torn down once.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            foreach (var id in idBatterys.Values)
            {
                id.Dispose();
            }

            foreach (var item in leanGameObjectPool.Values)
            {
                item.enabled = false;
                GameObject.DestroyImmediate(item);
            }

            this.idBatterys.Clear();
            leanGameObjectPool.Clear();

            // After this, BatteryComponent.Instance stays null until another BatteryComponent runs
            // Awake.
            Instance = null;
        }

        /// <summary>
        /// 一级装备
        /// </summary>
        /// <param name="batteryId"></param>
        /// <param name="isInBattle"></param>
        public void EquipBattery(int batteryId, bool isInBattle)
        {
        }

        /// <summary>
        /// 加载所有的炮台
        /// </summary>
        /// <param name="batteries"></param>
        public void LoadAllBattery(RepeatedField<BatteryInfo> batteries)
        {
            if (!batterySeatsObj.activeSelf)
            {
                batterySeatsObj.SetActive(true);
            }
            // The seat is chosen by the battery's position i in the list, not by a count of placed
            // heroes. In-battle entries must therefore sit at list indices 0 to 4, the only seat
            // keys in idBatterys.
            for (int i = 0; i < batteries.Count; i++)
            {
                var batteryInfo = batteries[i];
                if (batteryInfo.IsInBattle&&batteryInfo.IsUnLock)
                {                 
                    GameObject gameObject = Resources.Load<GameObject>("Heros/"+batteryInfo.PrefabPath);
                    // CreateWithId gives the hero the BatteryId as its Id. UnInBattle matches on
                    // that Id later.
                    HeroET heroSeat = ComponentFactory.CreateWithId<HeroET, Transform>(batteryInfo.BatteryId, GameObject.transform);
                    heroSeat.GameObject.transform.position = idBatterys[i].RoleTransf.position;
                    GameObject go = GameObject.Instantiate(gameObject, GameObject.transform);
                    // The hero prefab becomes the HeroET's first child at local zero, so
                    // HeroET.Child returns this instance.
                    go.transform.SetParent(heroSeat.GameObject.transform);
                    go.transform.localPosition = Vector3.zero;
                    // Records seat i for this hero. getPostion reads these values to tell which
                    // seats are taken.
                    heroETs.Add(heroSeat, i);

                    string weaponId = "10";

                    if (CurrentCannonMultipleInfo!=null)
                    {
                        weaponId = CurrentCannonMultipleInfo.PrefabPath;
                    }

                    // The load finishes later. The callback copies only the loaded prefab's sprite
                    // onto the hero's PrimaryWeapon renderer, so the hero model itself is kept. A
                    // failed load (null) leaves the hero's existing weapon sprite unchanged.
                    BResources.AsyncLoad<GameObject>("Prefabs/CannonMultiple/"+ weaponId,

                        (spr) =>
                        {
                            if (spr!=null)
                            {
                                go.transform.Find("Back/UpperBody/ArmR/HandR/PrimaryWeapon").
                                GetComponent<SpriteRenderer>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                            }
                        }
                        );


                    // A click on the hero opens Win_HeroInfos and sends it this hero's captured
                    // batteryInfo. Clicks that land on UI are ignored.
                    go.GetComponent<CharacterClick>().OnMouseClick = () =>
                    {
                        if (UITool.IsClickUI())
                        {
                            return;
                        }

                        UIManager.Inst.ShowWindow(WinEnum.Win_HeroInfos, true, BDFramework.UFlux.UILayer.Center);
                        UIMessageData uiMessageData = new UIMessageData(WinMsg.ShowHeroInfos, batteryInfo);
                        UIManager.Inst.SendMessage(WinEnum.Win_HeroInfos, uiMessageData);
                    };
                }
            }
        }

        /// <summary>
        /// 上阵
        /// </summary>
        /// <param name="battery"></param>
        public void InBattle(BatteryInfo battery)
        {
            // Refuses when every seat index is taken. This guard also keeps getPostion from
            // returning its default 0 for a seat that is already occupied.
            if (heroETs.Count>=heroIndexs.Count)
            {
                return;
            }

            // Batteries that are not marked in battle, or are still locked, are ignored.
            if (battery.IsInBattle&&battery.IsUnLock)
            {               
                int pos = getPostion();

                HeroET heroSeat = ComponentFactory.CreateWithId<HeroET, Transform>(battery.BatteryId, GameObject.transform);
                heroSeat.GameObject.transform.position = idBatterys[pos].RoleTransf.position;

                GameObject gameObject = Resources.Load<GameObject>("Heros/" + battery.PrefabPath);

                GameObject go = GameObject.Instantiate(gameObject, GameObject.transform);
                go.transform.SetParent(heroSeat.GameObject.transform);
                go.transform.localPosition = Vector3.zero;

                string weaponId = "10";

                if (CurrentCannonMultipleInfo != null)
                {
                    weaponId = CurrentCannonMultipleInfo.PrefabPath;
                }

                BResources.AsyncLoad<GameObject>("Prefabs/CannonMultiple/" + weaponId,

                    (spr) =>
                    {
                        if (spr != null)
                        {
                            go.transform.Find("Back/UpperBody/ArmR/HandR/PrimaryWeapon").
                            GetComponent<SpriteRenderer>().sprite = spr.GetComponent<SpriteRenderer>().sprite;
                        }
                    }
                    );

                // The seat is recorded as soon as the sprite load has been started, so it counts
                // as taken even before the weapon sprite arrives.
                heroETs.Add(heroSeat,pos);
            }
        }

        /// <summary>
        /// 获取一个可用坐位 
        /// </summary>
        /// <returns></returns>
        private int getPostion()
        {
            // Stays 0 when every seat is in use, so callers must check capacity first, as InBattle
            // does.
            int pos = 0;
            for (int i = 0; i < heroIndexs.Count; i++)
            {
                // Scans for the lowest seat index that no hero holds. Example: with heroes on
                // seats 0 and 2, the loop returns 1.
                bool isNotInuse = !(heroETs.Values.Contains(i));//数组是否包含此项
                if (isNotInuse)
                {
                    pos = i;
                    break;
                }
            }

            return pos;
        }

        /// <summary>
        /// 下阵
        /// </summary>
        /// <param name="battery"></param>
        public void UnInBattle(BatteryInfo battery)
        {
            // Searches the heroes by Id, which is the BatteryId given at creation. If several
            // heroes share an Id, the first one in enumeration order is used.
            HeroET heroET = heroETs.Keys.ToList().Find(o =>
            {
                return o.Id == battery.BatteryId;
            });

            if (heroET != null)
            {
                // Removing the entry frees that seat index for getPostion.
                if (heroETs.TryGetValue(heroET,out int pos))
                {
                    heroETs.Remove(heroET);
                    // Detaches the click callback from the hero model (child 0) before Dispose
                    // destroys that child.
                    heroET.Child.GetComponent<CharacterClick>().OnMouseClick = null;
                    heroET.Dispose();
                }
            }
            else
            {
                Debug.LogError("下阵没找到英雄");
            }
        }

        /// <summary>
        /// 根据ID获取Component
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BatterySeat GetBattery(long id)
        {
            // Keys are the seat indices 0 to 4. Any other id returns null.
            idBatterys.TryGetValue(id, out BatterySeat bat);
            return bat;
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="id"></param>
        public void RemoveBattery(long id)
        {
            // Takes the seat out of the map before disposing it. An absent id just makes the
            // Remove a no-op.
            idBatterys.TryGetValue(id, out BatterySeat bat);
            idBatterys.Remove(id);
            bat?.Dispose();
        }

        /// <summary>
        /// 根据ID删除不释放
        /// </summary>
        /// <param name="id"></param>
        public void RemoveBatteryNoDispose(long id)
        {
            // The caller takes ownership, because this component's Dispose no longer reaches the
            // removed seat.
            idBatterys.Remove(id);
        }

        /// <summary>
        /// 前有多少个
        /// </summary>
        public int Count
        {
            get
            {
                // Counts seats, not heroes currently placed.
                return idBatterys.Count;
            }
        }

        public BatterySeat[] GetAllBattery()
        {
            // Returns a snapshot array, so later removals do not change it.
            return idBatterys.Values.ToArray();
        }

        /// <summary>
        /// 解锁英雄
        /// </summary>
        /// <param name="batteryId"></param>
        /// <param name="isUnLock"></param>
        public void UnLockBattery(int batteryId, bool isUnLock)
        {
            idBatterys.TryGetValue(batteryId, out BatterySeat batterySeat);
        }

        /// <summary>
        /// 发送解锁协议
        /// </summary>
        /// <param name="batteryId"></param>
        /// <param name="isUnLock"></param>
        public void SendUnLock(int batteryId, bool isUnLock)
        {
            // Only sends the unlock request through the session. No local state changes here.
            SessionComponent.Instance.Session.Send(new Actor_BatteryUnLock() { BatteryId = batteryId, IsUnLock = isUnLock });
        }
    }

    [Event("BatteryInBattle")]
    public class BatteryEquipEvent_NotifyWatcher : AEvent<int, bool>
    {
        public override void Run(int batterId, bool isInBattle)
        {
            Game.Scene.GetComponent<BatteryComponent>().EquipBattery(batterId, isInBattle);
        }
    }

    [Event("BatteryUnLock")]
    public class BatteryUnLockEvent_NotifyWatcher : AEvent<int, bool>
    {
        public override void Run(int batteryId, bool isUnLock)
        {
            // 注册解锁事件
            Game.Scene.GetComponent<BatteryComponent>().UnLockBattery(batteryId, isUnLock);
        }
    }

    [Event("BatteryLoadAll")]
    public class BatteryLoadAllEvent_NotifyWatcher : AEvent<RepeatedField<BatteryInfo>>
    {
        public override void Run(RepeatedField<BatteryInfo> batterys)
        {
            // Logs how many batteries arrived before handing them to LoadAllBattery.
            BDebug.Log($"BatteryLoadAllEvent_NotifyWatcher:{batterys.Count}");//加载完炮台后
            // 注册加载事件
            Game.Scene.GetComponent<BatteryComponent>().LoadAllBattery(batterys);
        }
    }
}
