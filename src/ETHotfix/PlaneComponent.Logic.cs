/*
 * Drives the client-side plane layer of the map view. Awake subscribes to server messages, builds
 * one Lean pool per plane prefab path, loads route configs and starts a loop that releases queued
 * spawns against a local tick clock. Every live plane is registered in PlaneETDic under its
 * ObjectId, and that dictionary is the state shared by all handlers. A collision sends an attack
 * request to the server, and the server's reply decides the effects and whether the plane leaves.
 * Every removal path does the same three steps: remove the key, call Dispose, then despawn the
 * GameObject back to the pool of its prefab path.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Linq;
using BDFramework.UFlux;
using Game;
using BDFramework.Mgr;
using BDFramework.DataListener;
using BDFramework.ScreenView;
using BDFramework.UI;
using Spine;
using Spine.Unity;
using LitJson;
using Lean.Pool;
using TMPro;

namespace ETHotfix
{
    public partial class PlaneComponent
    {
        /// <summary>
        /// One route from the "Config/bezierpoints" JSON; OnNewPlane finds it by matching id
        /// against the message's RouteId.
        /// </summary>
        public class PathConfig
        {
            public int id;
            /// <summary>
            /// Raw coordinates and angles. OnNewPlane never edits these; it rescales a JSON
            /// round-trip copy instead, so the shared config stays unchanged across spawns.
            /// </summary>
            public List<PathData> points;
        }

        public void Awake()
        {
            //监听服务器创建一个新飞机
            DataListenerTools.AddListener<Actor_NewPlane>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.NewPlane,
                (p) =>
                {
                    // New-plane messages go through the coroutine rather than straight to
                    // OnNewPlane, so that IDs 1000–1002 can be held back for two seconds.
                    IEnumeratorTool.StartCoroutine(this.OnNewPlaneIEnumerator(p));
                });

            //监听服务器飞机出界或者死亡
            DataListenerTools.AddListener<Actor_PlaneOutOrDie>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.PlaneOutOrDie, OnPlaneOutOrDie);

            //监听服务器飞机瞬间清除
            DataListenerTools.AddListener<Actor_PlaneClear>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.PlaneClear, OnPlaneClear);

            //监听服务器战斗反馈
            DataListenerTools.AddListener<Actor_AttackMonster>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.AttackMonster,
                OnAttackMonsterResult);

            //监听服务器特殊飞机战斗反馈
            DataListenerTools.AddListener<Actor_YaoQianShuReward>(
                DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.YaoQianShu,
                OnAttackSpecialPlaneResult);

            //监听服务器特殊飞机战斗反馈
            DataListenerTools.AddListener<Actor_JuBaoPenDeath>(
                DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.JuBaoPen,
                OnAttackJBPPlaneResult);

            DataListenerTools.AddListener<Actor_TreasureReward>(
                DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.Treasure,
                OnAttackTreasurePlaneResult);

            DataListenerTools.AddListener<Actor_NewPlaneGroup>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.NewPlaneGroup,
                OnNewPlaneGroup);

            // The pools must exist before the next line, which reads the "Prefabs/Plane/2" entry
            // by key.
            InitAllPlanePool();
            PlanePool = PlaneObjectPool["Prefabs/Plane/2"];
            // The spawn loop runs for the component's lifetime. Its first CreatePlane call returns
            // at once while the queue is still empty.
            IEnumeratorTool.StartCoroutine(RunPlaneGroup());
            
            // Routed planes in OnNewPlane look up this list, so it must be loaded before any
            // routed plane spawns.
            PathConfigs = JsonMapper.ToObject<List<PathConfig>>(BDFramework.ResourceMgr.BResources.Load<TextAsset>("Config/bezierpoints").text);
        }

        private void OnAttackTreasurePlaneResult(Actor_TreasureReward message)
        {
            // Closing first means a window that is already open is reopened before it receives the
            // new message. The JuBaoPen and YaoQianShu handlers follow the same pattern.
            UIManager.Inst.CloseWindow(WinEnum.Win_Treasure, true);
            UIManager.Inst.ShowWindow(WinEnum.Win_Treasure, true, UILayer.Top);
            UIMessageData uIMessageData = new UIMessageData(WinMsg.Treasure, message);
            UIManager.Inst.SendMessage(WinEnum.Win_Treasure, uIMessageData);
        }

        /// <summary>
        /// 开启冰冻
        /// </summary>
        public void StartBingDong(int v)
        {
            // Queued planes are delayed by v seconds in 100-nanosecond ticks, the same unit the
            // spawn loop adds to ServerTime. For v = 3, StartTime grows by 30,000,000. IDs 201–204
            // keep their times.
            foreach (var data in m_PlaneDatas)
            {
                //不判断boss飞机
                if (!(data.PlaneId >= 201 && data.PlaneId <= 204))
                {
                    //增加时间
                    data.StartTime += v * 10000000;
                }
                
            }

            // Planes already on screen stop moving, except IDs 201–204, which keep moving.
            foreach (var item in PlaneETDic)
            {
                //不冰冻boss飞机
                if (!(item.Value.PlaneId >= 201 && item.Value.PlaneId <= 204))
                {
                    item.Value.PlaneCore.IsOnMove = false;
                }
            }
            
            // The counter makes overlapping freezes stack: each call adds one, and its matching
            // end coroutine removes one.
            m_BingDongActiveCount++;
            IEnumeratorTool.StartCoroutine(OnEndBingDong(v));
        }

        /// <summary>
        /// The number of freezes still running. Movement resumes only when it falls back to zero.
        /// </summary>
        private int m_BingDongActiveCount = 0;

        /// <summary>
        /// Waits v seconds and then releases one freeze. Only the last freeze to expire restarts
        /// movement.
        /// </summary>
        private IEnumerator OnEndBingDong(int v)
        {
            yield return new WaitForSeconds(v);
            m_BingDongActiveCount--;
            if (m_BingDongActiveCount > 0)
                yield break;
            foreach (var item in PlaneETDic)
            {
                // Every registered plane is set moving here, including ones spawned during the
                // freeze and ones that were never stopped.
                item.Value.PlaneCore.IsOnMove = true;
            }
        }

        private void OnAttackJBPPlaneResult(Actor_JuBaoPenDeath message)
        {
            UIManager.Inst.CloseWindow(WinEnum.Win_JuBaoPen, true);
            UIManager.Inst.ShowWindow(WinEnum.Win_JuBaoPen, true, UILayer.Top);
            UIMessageData uIMessageData = new UIMessageData(WinMsg.JuBaoPen, message);
            UIManager.Inst.SendMessage(WinEnum.Win_JuBaoPen, uIMessageData);
            
        }

        /// <summary>
        /// The local clock advances 500,000 ticks per 0.05 s wait, which matches 0.05 s ×
        /// 10,000,000 ticks per second. OnNewPlaneGroup resets it to the server's value.
        /// </summary>
        private IEnumerator RunPlaneGroup()
        {
            while (true)
            {
                this.CreatePlane();
                yield return new WaitForSeconds(0.05f);
                this.ServerTime += 500000;
            }
        }
        private void OnAttackSpecialPlaneResult(Actor_YaoQianShuReward message)
        {
            UIManager.Inst.CloseWindow(WinEnum.Win_YaoQianShu, true);
            UIManager.Inst.ShowWindow(WinEnum.Win_YaoQianShu, true, UILayer.Top);
            UIMessageData uIMessageData = new UIMessageData(WinMsg.YaoQianShu, message);
            UIManager.Inst.SendMessage(WinEnum.Win_YaoQianShu, uIMessageData);
        }

        /// <summary>
        /// Turns each queued PlaneData whose start time has been reached into a synthetic
        /// Actor_NewPlane. That message then goes through the same spawn path as a server-sent one.
        /// </summary>
        private void CreatePlane()
        {
            if (m_PlaneDatas.Count <= 0 || RefreshLock)
                return;
            // The loop runs backwards, so removing the current entry never shifts the entries it
            // has not yet visited.
            for (int i = m_PlaneDatas.Count - 1; i >= 0; i--)
            {
                var data = m_PlaneDatas[i];
                // Example: with StartTime 1,000,000 and ServerTime 1,500,000 the difference is
                // negative, so the plane spawns now. Later entries wait for the clock to catch up.
                if (data.StartTime - this.ServerTime <= 0)
                {
                    Actor_NewPlane plane = new Actor_NewPlane();
                    plane.PlaneId = data.PlaneId;
                    plane.RouteId = data.RouteId;
                    plane.Speed = data.Speed;
                    // The queued StartTime and EndTime are not carried over. Both fields get the
                    // current local time as text.
                    plane.StartTime = System.DateTime.Now.ToString();
                    plane.EndTime = System.DateTime.Now.ToString();
                    plane.ObjectId = data.ObjectId;
                    plane.PlanePrefab = data.PlanePrefab;
                    plane.Level = data.Level;
                    IEnumeratorTool.StartCoroutine(this.OnNewPlaneIEnumerator(plane));
                    m_PlaneDatas.Remove(data);
                }
            }
        }

        /// <summary>
        /// Drops every queued spawn. Planes already on screen stay.
        /// </summary>
        public void ClearGroup()
        {
            RefreshLock = true;
            m_PlaneDatas.Clear();
            RefreshLock = false;
        }

        /// <summary>
        /// Moves the local clock to the server's time and then appends the new entries. Entries
        /// already in the queue are kept.
        /// </summary>
        private void OnNewPlaneGroup(Actor_NewPlaneGroup p)
        {
            RefreshLock = true;
            ServerTime = p.ServerTime;
            for (int a = 0; a < p.PlaneDatas.Count; ++a)
            {
                PlaneData pd = new PlaneData();
                pd.PlaneId = p.PlaneDatas[a].PlaneId;
                pd.RouteId = p.PlaneDatas[a].RouteId;
                pd.Speed = p.PlaneDatas[a].Speed;
                pd.StartTime = p.PlaneDatas[a].StartTime;
                pd.EndTime = p.PlaneDatas[a].EndTime;
                pd.ObjectId = p.PlaneDatas[a].ObjectId;
                pd.PlanePrefab = p.PlaneDatas[a].PlanePrefab;
                pd.Level = p.PlaneDatas[a].Level;
                m_PlaneDatas.Add(pd);
            }

            RefreshLock = false;
        }
        
        /// <summary>
        /// Removes every plane at or below the given level with an explosion effect. The default of
        /// 999999 covers all normal levels, and OnShowSpecialPlaneGetGold passes 99.
        /// </summary>
        public void ClearAllPlane(int level = 999999)
        {
            // Keys are collected first because removing from a Dictionary while a foreach runs
            // over it throws InvalidOperationException.
            List<string> keys = new List<string>();
            foreach (var p in PlaneETDic)
            {
                Plane plane = p.Value;
                if (plane.PlaneInfo.Level <= level)
                {
                    keys.Add(p.Key);
                }
            }
            foreach (var k in keys)
            {
                if (PlaneETDic.ContainsKey(k))
                {
                    Plane plane = PlaneETDic[k];
                    ETModel.EffectFactory.Inst.ShowEffect("baozha", plane.Go.transform.position, "animation", 1.1f);
                    PlaneETDic.Remove(k);
                    plane.Dispose();
                    DeSpawnPlaneFromPool(plane.Path, plane.Go);
                }
            }
        }

        /// <summary>
        /// Preloads pools with counts that shrink as the prefab paths move down the list. A path
        /// missing here still gets a 30-object pool on first spawn through SpawnPlaneFromPool.
        /// </summary>
        void InitAllPlanePool()
        {

            AddPlaneToPool("", 300);
            AddPlaneToPool("Prefabs/Plane/2", 300);
            AddPlaneToPool("Prefabs/Plane/2-1", 300);
            AddPlaneToPool("Prefabs/Plane/3", 300);
            AddPlaneToPool("Prefabs/Plane/4", 300);
            AddPlaneToPool("Prefabs/Plane/5", 300);
            AddPlaneToPool("Prefabs/Plane/6", 200);
            AddPlaneToPool("Prefabs/Plane/7", 200);
            AddPlaneToPool("Prefabs/Plane/8", 100);
            AddPlaneToPool("Prefabs/Plane/9", 100);
            AddPlaneToPool("Prefabs/Plane/10", 100);
AddPlaneToPool("Prefabs/Plane/12", 80);
            AddPlaneToPool("Prefabs/Plane/15", 80);
            AddPlaneToPool("Prefabs/Plane/18", 80);
            AddPlaneToPool("Prefabs/Plane/20", 50);
            AddPlaneToPool("Prefabs/Plane/25", 50);
            AddPlaneToPool("Prefabs/Plane/30", 50);
            AddPlaneToPool("Prefabs/Plane/40", 30);
            AddPlaneToPool("Prefabs/Plane/50", 30);
            AddPlaneToPool("Prefabs/Plane/60", 30);
            AddPlaneToPool("Prefabs/Plane/70", 20);
            AddPlaneToPool("Prefabs/Plane/80", 20);
            AddPlaneToPool("Prefabs/Plane/90", 20);
            AddPlaneToPool("Prefabs/Plane/100", 20);
            AddPlaneToPool("Prefabs/Plane/120", 10);
            AddPlaneToPool("Prefabs/Plane/150", 10);
            AddPlaneToPool("Prefabs/Plane/200", 10);
            AddPlaneToPool("Prefabs/Plane/250", 10);
            AddPlaneToPool("Prefabs/Plane/300", 10);
            AddPlaneToPool("Prefabs/Plane/480", 10);
            AddPlaneToPool("Prefabs/Plane/600", 10);
            AddPlaneToPool("Prefabs/Plane/800", 10);
            AddPlaneToPool("Prefabs/Plane/1000", 10);
            AddPlaneToPool("Prefabs/Plane/heidong1", 10);
            AddPlaneToPool("Prefabs/Plane/heidong2", 10);
            AddPlaneToPool("Prefabs/Plane/heidong3", 10);
            AddPlaneToPool("Prefabs/Plane/worldboss1", 3);
            AddPlaneToPool("Prefabs/Plane/worldboss2", 3);
            AddPlaneToPool("Prefabs/Plane/worldboss3", 3);
            AddPlaneToPool("Prefabs/Plane/YaoQianShu", 10);
            AddPlaneToPool("Prefabs/Plane/GoldBaoZhu", 10);
            AddPlaneToPool("Prefabs/Plane/JuBaoPen", 10);
            AddPlaneToPool("Prefabs/Plane/special1", 10);
            AddPlaneToPool("Prefabs/Plane/special2", 10);
            AddPlaneToPool("Prefabs/Plane/special3", 10);
            AddPlaneToPool("Prefabs/Plane/Treasure", 10);
        }

        private IEnumerator OnNewPlaneIEnumerator(Actor_NewPlane p)
        {
            // IDs 1000–1002 appear two seconds after their message. Every other ID is spawned in
            // the same frame.
            if (p.PlaneId >= 1000 && p.PlaneId <= 1002)
            {
                yield return new WaitForSeconds(2);
                OnNewPlane(p);
                yield break;
            }

            OnNewPlane(p);
        }

        private void OnNewPlane(Actor_NewPlane p)
        {
            // Spawns happen only while the map view is current. Messages that arrive elsewhere are
            // dropped, not queued.
            if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map)) return;
            // A repeated ObjectId is ignored, which keeps the Add at the end of this method from
            // throwing on a duplicate key.
            if (PlaneETDic.ContainsKey(p.ObjectId))
                return;
            GameObject go = null;
            // IDs 500–502 are skipped entirely when the user's IsShowBoss flag is off.
            if (p.PlaneId >= 500 && p.PlaneId <= 502)
            {
                //vip屏蔽
                if (!UserComponent.Instance.IsShowBoss)
                    return;
            }
            go = SpawnPlaneFromPool(p.PlanePrefab);

            if (go == null)
            {
                Log.Error("飞机模型不存在    " + p.PlanePrefab);
                return;
            }

            // IDs 2000–2003 also trigger the Win_PlaneIn window six seconds later, if the map is
            // still showing then.
            if (p.PlaneId >= 2000 && p.PlaneId <= 2003)
            {
                IEnumeratorTool.StartCoroutine(OnShowPlaneIn(p.PlaneId));
            }

            go.transform.localScale = Vector3.one;
            // The object is parked far away and hidden while it is configured. It is only
            // activated at the end of this method, once PlaneCore and the registry entry exist.
            go.transform.position = new Vector3(10000, 100000, 0);
            go.gameObject.SetActive(false);
            List<PathData> linePath = null;
            List<PlaneLocation> planeLocationPoints = null;
            // A RouteId above zero means the plane follows path points. Zero or less places it at
            // the origin with no path.
            if (p.RouteId > 0)
            {
                var path = PathConfigs.Find(s => s.id == p.RouteId);
                // An unknown route returns the freshly spawned object to its pool, so nothing is
                // left over outside the registry.
                if (path == null)
                {
                    Debug.LogError("线路：" + p.RouteId + "不存在");
                    DeSpawnPlaneFromPool(p.PlanePrefab, go);
                    return;
                }
                linePath = PathConfigs.Find(s => s.id == p.RouteId).points;

                // The serialize-and-parse round trip gives a separate PlaneLocation list, so the
                // scaling below never changes PathConfigs.
                planeLocationPoints = JsonMapper.ToObject<List<PlaneLocation>>(JsonMapper.ToJson(linePath));
                if (linePath != null && planeLocationPoints != null)
                {
                    for (int i = 0; i < planeLocationPoints.Count; ++i)
                    {
                        // Shifts (540, 960) to the origin and scales by the percent-style factor.
                        // Example: x = 1080 gives (1080 − 540) × 0.6944444 / 100 ≈ 3.75.
                        planeLocationPoints[i].x = (planeLocationPoints[i].x - 540) * WchangeParam / 100;
                        planeLocationPoints[i].y = (planeLocationPoints[i].y - 960) * HchangeParam / 100;
                        // Below level 30, IDs 500–505 and anything from 2000 up get angle 0, and
                        // other planes get the mirrored angle 180 − angle. From level 30 up, every
                        // point gets angle 0.
                        if (p.Level < 30)
                        {
                            if ((p.PlaneId >= 500 && p.PlaneId <= 505) || p.PlaneId >= 2000)
                            {
                                planeLocationPoints[i].angle = 0;
                            }
                            else
                            {
                                planeLocationPoints[i].angle = 180 - planeLocationPoints[i].angle;
                            }
                        }
                        else
                        {
                            planeLocationPoints[i].angle = 0;
                        } 
                           
                    }
                }

                // The plane starts at the first route point, so the route needs at least one
                // point.
                go.transform.position = new Vector3(planeLocationPoints[0].x, planeLocationPoints[0].y, 0);
                go.transform.eulerAngles = new Vector3(0, 0, planeLocationPoints[0].angle);
            }
            else
            {
                // A plane without a route is shown at once at the origin. PlaneCore gets null
                // points and false for the path flag.
                go.transform.position = new Vector3(0, 0, 0);
                go.gameObject.SetActive(true);
            }

            Plane PlaneET = new Plane();
            PlaneET.Go = go;
            PlaneET.PlaneInfo = p;
            PlaneET.PlaneId = p.PlaneId;
            // The prefab must have "Image" and "Text" children. Image holds the collider, the
            // animation and the PlaneCore.
            PlaneET.Image = go.transform.Find("Image");
            go.transform.Find("Text").gameObject.SetActive(false);
            // VIP-gated planes need a VIP level of at least PlaneId − 499. Example: 500 needs
            // level 1 and 502 needs level 3. A locked plane's collider is switched off as a
            // trigger and shows the "UnOpen" child.
            if (p.PlaneId >= 500 && p.PlaneId <= 502)
            {
                //vip校验
                if (ChargeComponent.Instance.GetRoleVipLevel() >= p.PlaneId - 499)
                {
                    go.transform.Find("Image").GetComponent<CircleCollider2D>().isTrigger = true;
                    go.transform.Find("UnOpen").gameObject.SetActive(false);
                    go.transform.Find("Open").gameObject.SetActive(true);
                }
                else
                {
                    go.transform.Find("Image").GetComponent<CircleCollider2D>().isTrigger = false;
                    go.transform.Find("UnOpen").gameObject.SetActive(true);
                    go.transform.Find("Open").gameObject.SetActive(false);
                }
                go.transform.Find("Open/Boss").gameObject.SetActive(true);
                go.transform.Find("Open/Name").gameObject.SetActive(true);
                // The boss sprite starts invisible and the name fully visible. Non-killing hits in
                // OnAttackMonsterResult then fade one into the other.
                go.transform.Find("Open/Boss").GetComponent<SkeletonAnimation>().skeleton.A = 0;
                go.transform.Find("Image").GetComponent<SkeletonAnimation>().skeleton.A = 1;
                go.transform.Find("Image").GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "ddaii", true);
                go.transform.Find("Open/Name").GetComponent<TextMeshPro>().alpha = 1;
            }
            
            PlaneET.Path = p.PlanePrefab;
            PlaneET.Index = 0;
            PlaneET.LinePath = linePath;
            go.name = p.ObjectId;
            PlaneET.ObjectId = p.ObjectId;
            go.transform.SetParent(this.GameObject.transform);
            // The step interval falls as speed rises. Speed 100 gives 0.05, and speed 200 gives
            // 0.025.
            double timerInterval = 0.05f / (p.Speed / 100d);
            if (go.transform.Find("Image").GetComponent<PlaneCore>() != null)
            {
                // A reused pooled object may still carry the PlaneCore from its last life. Unity's
                // Destroy is deferred, so the new component added below is the one kept in
                // PlaneET.
                UnityEngine.Object.Destroy(go.transform.Find("Image").GetComponent<PlaneCore>());
            }

            var core = go.transform.Find("Image").gameObject.AddComponent<PlaneCore>();
            core.Init(planeLocationPoints, p.ObjectId, timerInterval, linePath != null);
            // The end callback removes the plane only if it is still registered. If another
            // handler has already removed it, the object is not despawned a second time.
            core.EndAction = () =>
            {
                if (!PlaneETDic.ContainsKey(PlaneET.ObjectId))
                {
                    return;
                }

                var plane = PlaneETDic[PlaneET.ObjectId];
                PlaneETDic.Remove(PlaneET.ObjectId);
                plane.Dispose();
                DeSpawnPlaneFromPool(plane.Path, plane.Go);
            };
            // Hits reported by PlaneCore go to OnCollider2DEnter together with this plane's
            // ObjectId.
            core.OnCollisionAction = this.OnCollider2DEnter;
            PlaneET.PlaneCore = core;
            PlaneET.SetLevel();
            PlaneETDic.Add(p.ObjectId, PlaneET);
            go.gameObject.SetActive(true);
        }


        /// <summary>
        /// Shows the arrival window only if the map view is still current after the six-second
        /// delay.
        /// </summary>
        IEnumerator OnShowPlaneIn(int planeid)
        {
            yield return new WaitForSeconds(6);
            if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map)) yield break;
            UIManager.Inst.ShowWindow(WinEnum.Win_PlaneIn, true, UILayer.Top);
            UIManager.Inst.SendMessage(WinEnum.Win_PlaneIn,
                new UIMessageData(WinMsg.SpecialPlaneIn, planeid.ToString()));
        }


        /// <summary>
        /// 飞机出界-删除服务器飞机
        /// </summary>
        /// <param name="p"></param>
        private void OnPlaneOutOrDie(Actor_PlaneOutOrDie p)
        {
            if (!PlaneETDic.ContainsKey(p.ObjectId))
            {
                return;
            }

            var plane = PlaneETDic[p.ObjectId];
            PlaneETDic.Remove(p.ObjectId);
            plane.Dispose();
            DeSpawnPlaneFromPool(plane.Path, plane.Go);
            // Every out-or-die message resets the background and publishes ChangeBossRound =
            // false, whatever kind of plane it was.
            GameBackgroundComponent.Instance.ChangeBg(false);
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound,
                false);
        }

        /// <summary>
        /// 获得飞机清除提示
        /// </summary>
        /// <param name="p"></param>
        private void OnPlaneClear(Actor_PlaneClear p)
        {
            // Shows the warning effect and sound and then clears only planes that are moving, so
            // planes frozen by StartBingDong are left alone.
            if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map)) return;
            ETModel.EffectFactory.Inst.ShowDiJiLaiXi(Vector3.zero);
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/warning", 0.6f);
            foreach (var keypar in PlaneETDic)
            {
                if (keypar.Value.PlaneCore.IsOnMove)
                {
                    keypar.Value.PlaneCore.Clear();
                }
            }
        }

        /// <summary>
        /// 服务器攻击飞机反馈
        /// </summary>
        /// <param name="obj"></param>
        private void OnAttackMonsterResult(Actor_AttackMonster obj)
        {
            // Handles the server's verdict on one attack. Error 0 is success, 300101 triggers the
            // cannon step-down or store flow, and any other error shows the server's message and
            // removes the plane.
            if (!ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Map)) return;
            if (!PlaneETDic.ContainsKey(obj.PlaneObjectId))
            {
                return;
            }

            var PlaneET = PlaneETDic[obj.PlaneObjectId];

            if (obj.Error == 0)
            {
                if (obj.IsOneKill)
                {
                    // IDs 1000–1002 are never removed on a kill. With drops present they play a
                    // hit animation and explosion, update the world boss HP and publish BossDrop
                    // with the whole message.
                    if (PlaneET.PlaneId >= 1000 && PlaneET.PlaneId <= 1002)
                    {
                        if (obj.DropItems.Count > 0)
                        {
                            PlaneET.Go.transform.Find("Image").GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0,"hit_1",false).Complete+=p=>
                            {
                                PlaneET.Go.transform.Find("Image").GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0,"idle",true);
                            };
                            ETModel.EffectFactory.Inst.ShowEffect("bossbaozha", PlaneET.Go.transform.position,
                                "animation", 1.1f);
                            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/bossboom", 0.1f);
                            WorldBossComponent.Instance.CurrentHp = (int) obj.MonsterVariationHp;
                            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,
                                Msg.BossDrop);
                            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,
                                Msg.BossDrop, obj, true);
                        }

                        return;
                    }

                    // IDs 503–505 go to SpecialPlaneControl, which plays their skill effect and
                    // removes them.
                    if (PlaneET.PlaneId >= 503 && PlaneET.PlaneId <= 505)
                    {
                        SpecialPlaneControl(PlaneET, obj.Gold);
                        return;
                    }

                    PlaneET.Go.gameObject.SetActive(false);
                    PlaneET.PlaneCore.IsOnMove = false;

                    // The coin count grows one step per five levels, capped at 10. Example: level
                    // 12 gives 12 / 5 + 1 = 3, and level 60 gives 13, which is capped to 10.
                    int res = obj.Level / 5 + 1;
                    res = res >= 10 ? 10 : res;
                    FlyingComponent.Instance.ShowCoins(PlaneET.Go.transform.position, res);
                    if (PlaneET.PlaneId == 2001)
                    {
                        PlaneET.Go.gameObject.SetActive(false);
                        PlaneET.PlaneCore.IsOnMove = false;
                        ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/biggold", 0.6f);
                        UIManager.Inst.ShowWindow(WinEnum.Win_SpecialGet, true, UILayer.Top);
                        string profits = obj.Gold.ToString();
                        UIMessageData uIMessageData = new UIMessageData(WinMsg.SpecialGet, profits);
                        UIManager.Inst.SendMessage(WinEnum.Win_SpecialGet, uIMessageData);
                    }

                    // The explosion tier depends on level: up to 10 is small, below 80 is medium,
                    // and anything higher is large. IDs 2000 and above get none of these effects.
                    if (obj.Level <= 10 && PlaneET.PlaneId < 2000)
                    {
                        ETModel.EffectFactory.Inst.ShowEffect("baozha", PlaneET.Go.transform.position, "animation",
                            1.1f);
                        ETModel.EffectFactory.Inst.ShowEffect("jinbibaozha", PlaneET.Go.transform.position, "animation",
                            1.1f);
                        ETModel.EffectFactory.Inst.ShowGoldNum(PlaneET.Go.transform.position, obj.Gold);
                        ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/gold", 0.4f);
                    }
                    else if (obj.Level < 80 && PlaneET.PlaneId < 2000)
                    {
                        ETModel.EffectFactory.Inst.ShowEffect("baozha", PlaneET.Go.transform.position, "animation",
                            1.1f);
                        ETModel.EffectFactory.Inst.ShowXiaoBossJinbiGold(PlaneET.Go.transform.position, obj.Gold);
                        ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/midgold", 0.6f);
                    }
                    else
                    {
                        if (PlaneET.PlaneId < 2000)
                        {
                            ETModel.EffectFactory.Inst.ShowEffect("baozha", PlaneET.Go.transform.position, "animation",
                                1.1f);
                            ETModel.EffectFactory.Inst.ShowBossJinbiGold(PlaneET.Go.transform.position, obj.Gold);
                            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/biggold", 0.6f);
                        }
                    }

                    // The plane is parked out of view before it is returned to the pool.
                    PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
                    PlaneETDic.Remove(obj.PlaneObjectId);
                    PlaneET.Dispose();
                    DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
                }
                else
                {
                    if (PlaneET.PlaneId >= 500 && PlaneET.PlaneId <= 502)
                    {
                        if (!obj.IsDead)
                        {
                            // Example: a BossActionPercent of 0.25 gives a boss skeleton alpha of
                            // 0.75, a name alpha of 0.25 and a uniform scale of 1.75.
                            PlaneET.Go.transform.Find("Open/Boss")
                                .GetComponent<SkeletonAnimation>().skeleton.A = (float)(1 - obj.BossActionPercent);
                            PlaneET.Go.transform.Find("Open/Name")
                                .GetComponent<TextMeshPro>().alpha = (float)obj.BossActionPercent;
                            PlaneET.Go.transform.localScale = new Vector3((float)(2.0f - obj.BossActionPercent),
                                (float)(2.0f - obj.BossActionPercent), (float)(2.0f - obj.BossActionPercent));
                        }
                        else
                        {
                            // The boss's death starts the world boss round. Queued spawns are
                            // dropped, firing is disabled and bullets are cleared until
                            // OnEnterBoss turns firing back on.
                            ClearGroup();
                            //回收了子弹点击事件
                            Game.Scene.GetComponent<LeanTouchComponent>().CanFire = false;
                            Game.Scene.GetComponent<FireComponent>().ClearAllBullet();
                            PlaneET.Go.transform.Find("Open/Boss").gameObject.SetActive(false);
                            PlaneET.Go.transform.Find("Open/Name").gameObject.SetActive(false);
                            //回收小飞机
                            var planelist = new List<string>();
                            foreach (var p in PlaneETDic)
                            {
                                Plane plane = p.Value;
                                // Only moving planes other than the dying boss are swept, so
                                // planes frozen at this moment stay registered.
                                if (plane.PlaneCore.IsOnMove && plane.ObjectId != PlaneET.ObjectId)
                                {
                                    planelist.Add(p.Key);
                                }
                            }

                            foreach (var p in planelist)
                            {
                                if (PlaneETDic.ContainsKey(p))
                                {
                                    var pp = PlaneETDic[p];
                                    PlaneETDic.Remove(p);
                                    pp.Go.transform.position = new Vector3(10000, 100000, 0);
                                    pp.Dispose();
                                    DeSpawnPlaneFromPool(pp.Path, pp.Go);
                                }
                            }
                            //显示UI
                            WorldBossComponent.Instance.BossId = (int) obj.MonsterId;
                            WorldBossComponent.Instance.MaxHp = (int) obj.MonsterHp;
                            WorldBossComponent.Instance.CurrentHp = (int) obj.MonsterVariationHp;
                            WorldBossComponent.Instance.RoundCountDownTime = obj.PerTime;
                            // The remaining total time is the server end time minus the local
                            // time, in whole seconds. DateTime.Parse throws FormatException on a
                            // string it cannot read.
                            WorldBossComponent.Instance.TotalCountDownTime =
                                (int) (DateTime.Parse(obj.TotalRunTime) - DateTime.Now).TotalSeconds;
                            WorldBossComponent.Instance.CurrentRedDiamondReward = (int) obj.RedDiamond;
                            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/bossenter", 0.6f);
                            // The boss stays registered until its exit animation completes, and
                            // only then is it parked, removed and despawned.
                            PlaneET.Go.transform.Find("Image")
                                .GetComponent<SkeletonAnimation>().AnimationState
                                .SetAnimation(0, "ddaiii", false).Complete += p =>
                            {
                                PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
                                PlaneETDic.Remove(obj.PlaneObjectId);
                                PlaneET.Dispose();
                                DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
                            };
                            IEnumeratorTool.StartCoroutine(this.OnEnterBoss());
                        }
                    }

                    if (PlaneET.PlaneId >= 1000 && PlaneET.PlaneId <= 1002 )
                    {
                        // For IDs 1000–1002, values 1–2 play "walk", 3–4 "attack" and 5–6 "stun",
                        // each going back to idle afterwards. Higher values leave the animation
                        // alone.
                        int rr = RandomHelper.RandomNumber(1, 100);
                        if (rr <= 2)
                        {
                            PlaneET.Go.transform.Find("Image")
                                .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "walk", false).Complete +=
                                p =>
                                {
                                    PlaneET.Go.transform.Find("Image")
                                        .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "idle", true);
                                };
                        }
                        else if (rr <= 4)
                        {
                            PlaneET.Go.transform.Find("Image")
                                .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "attack", false)
                                .Complete += p =>
                            {
                                PlaneET.Go.transform.Find("Image")
                                    .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "idle", true);
                            };
                        }
                        else if (rr <= 6)
                        {
                            PlaneET.Go.transform.Find("Image")
                                .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "stun", false).Complete +=
                                p =>
                                {
                                    PlaneET.Go.transform.Find("Image")
                                        .GetComponent<SkeletonAnimation>().AnimationState.SetAnimation(0, "idle", true);
                                };
                        }
                    }

                    // IDs 2000, 2002 and 2003 leave on any successful hit, even without a kill.
                    // 2001 is not in this list.
                    if (PlaneET.PlaneId == 2000)
                    {
                        PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
                        PlaneETDic.Remove(obj.PlaneObjectId);
                        PlaneET.Dispose();
                        DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
                    }

                    if (PlaneET.PlaneId == 2002)
                    {
                        PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
                        PlaneETDic.Remove(obj.PlaneObjectId);
                        PlaneET.Dispose();
                        DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
                    }

                    if (PlaneET.PlaneId == 2003)
                    {
                        PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
                        PlaneETDic.Remove(obj.PlaneObjectId);
                        PlaneET.Dispose();
                        DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
                    }
                }
            }
            else
            {
                // Not enough gold: the equipped cannon steps down to the multiple whose id is one
                // lower. If there is none, the discount store opens and auto attack is switched
                // off.
                if (obj.Error == 300101)
                {
                    FlyingComponent.Instance.ShowTips("金币不足");
                    var notes = MapHelper.GetEquipedCannonMultipleInfo();
                    CannonMultipleInfo changeNote = null;
                    foreach (var note in MapHelper.CannonMultipleInfos)
                    {
                        if (note.CannonMultipleId == notes.CannonMultipleId - 1)
                        {
                            changeNote = note;
                            break;
                        }
                    }

                    if (changeNote != null)
                    {
                        SessionComponent.Instance.Session.Send(new Actor_CannonMultipleEquip
                            {CannonMultipleId = changeNote.CannonMultipleId});
                    }
                    else
                    {
                        UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true, UILayer.Center);
                        DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.AutoAttackChange);
                        DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,
                            Msg.AutoAttackChange, false);
                    }

                    // The out-of-gold path keeps the plane in place. Only the errors below remove
                    // it.
                    return;
                }
                else
                {
                    FlyingComponent.Instance.ShowTips(obj.Message);
                }

                if (!PlaneETDic.ContainsKey(obj.PlaneObjectId))
                {
                    return;
                }
                
                var plane = PlaneETDic[obj.PlaneObjectId];
                // Removing a plane with ID 1000–1002 after an error also leaves the boss round,
                // with the background reset and ChangeBossRound set to false.
                if (plane.PlaneId >= 1000 && plane.PlaneId <= 1002)
                {
                    //切换背景
                    GameBackgroundComponent.Instance.ChangeBg(false);
                    //广播改变状态
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,
                        Msg.ChangeBossRound);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,
                        Msg.ChangeBossRound, false);
                }

                PlaneETDic.Remove(obj.PlaneObjectId);
                plane.Go.transform.position = new Vector3(10000, 100000, 0);
                plane.Dispose();
                DeSpawnPlaneFromPool(plane.Path, plane.Go);
            }
        }

        private void SpecialPlaneControl(Plane PlaneET, long gold)
        {
            // The special ID chooses the sound, the effect and the timing. Example: 503 → 1 uses
            // "skill1" and 2.23 s, 504 → 2 uses "skill1" and 1.3 s, and 505 → 3 uses "skill2" and
            // 2.23 s.
            int soundId = PlaneET.PlaneId - 502;
            string anim = "skill1";

            if (soundId == 3)
            {
                anim = "skill2";
            }

            float time = 2.23f;
            if (soundId == 2)
            {
                time = 1.3f;
            }

            if (soundId == 3)
            {
                time = 2.23f;
            }

            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/bosshelp" + soundId, 1.0f);
            ETModel.EffectFactory.Inst.ShowEffect("boss" + soundId + "effect", Vector3.zero, anim, time);
            // The plane leaves at once, and the reward and screen clear are shown only after the
            // effect's duration.
            IEnumeratorTool.StartCoroutine(this.OnShowSpecialPlaneGetGold(time, (int) gold));
            PlaneET.Go.transform.position = new Vector3(10000, 100000, 0);
            PlaneETDic.Remove(PlaneET.ObjectId);
            PlaneET.Dispose();
            DeSpawnPlaneFromPool(PlaneET.Path, PlaneET.Go);
        }

        /// <summary>
        /// 显示特殊飞机奖励
        /// </summary>
        /// <returns></returns>
        private IEnumerator OnShowSpecialPlaneGetGold(float time, int gold)
        {
            // After the effect, planes up to level 99 are swept by ClearAllPlane before the gold
            // window opens.
            yield return new WaitForSeconds(time);
            ETModel.SoundComponent.Instance.PlayClip("Prefabs/Audio/bossboom", 0.3f);
            Game.Scene.GetComponent<PlaneComponent>().ClearAllPlane(99);
            UIManager.Inst.ShowWindow(WinEnum.Win_SpecialGet, true, UILayer.Top);
            string profits = gold.ToString();
            UIMessageData uIMessageData = new UIMessageData(WinMsg.SpecialGet, profits);
            UIManager.Inst.SendMessage(WinEnum.Win_SpecialGet, uIMessageData);
        }
        /// <summary>
        /// 进入世界Boss
        /// </summary>
        /// <returns></returns>
        private IEnumerator OnEnterBoss()
        {
            // Four seconds after the boss death, the boss background is shown, firing is
            // re-enabled and ChangeBossRound = true is published.
            yield return new WaitForSeconds(4f);
            //切换背景
            GameBackgroundComponent.Instance.ChangeBg(true);
            //炮台输出
            Game.Scene.GetComponent<LeanTouchComponent>().CanFire = true;
            //广播改变状态
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.ChangeBossRound,
                true);
        }


        /// <summary>
        /// 飞机被碰撞
        /// </summary>
        /// <param name="obj"></param> 
        private void OnCollider2DEnter(Collider2D obj, string PlaneObjId)
        {
            // A hit on a plane that has already been removed is ignored, so no attack request is
            // sent for it.
            if (!PlaneETDic.ContainsKey(PlaneObjId))
            {
                return;
            
            }
            PlaneETDic[PlaneObjId].OnCollider2D();
            //播放被碰撞动画

            var sprite = PlaneETDic[PlaneObjId].Go.transform.Find("Image").GetComponent<SpriteRenderer>();
            // Sprite planes flash red and return to white. Planes without a SpriteRenderer get a
            // brief scale pulse instead, except IDs 1000–1999.
            if (sprite != null)
            {
                sprite.DOColor(new Color(246 / 255f, 76 / 255f, 76 / 255f), 0.2f).onComplete += () =>
                {
                    sprite.DOColor(new Color(1, 1, 1), 0.2f);
                };
            }
            else
            {
                if (!(PlaneETDic[PlaneObjId].PlaneId >= 1000 && PlaneETDic[PlaneObjId].PlaneId < 2000))
                {
                    // The pulse grows to the current y scale plus 0.05 and returns to the x scale,
                    // with both tweens applied uniformly to all axes.
                    var ss = PlaneETDic[PlaneObjId].Go.transform.localScale.x;
                    var ee = PlaneETDic[PlaneObjId].Go.transform.localScale.y + 0.05f;
                    var hitTransform = PlaneETDic[PlaneObjId].Go.transform;
                    hitTransform.DOScale(ee, 0.05f).onComplete += () =>
                    {
                        hitTransform.DOScale(ss, 0.05f);
                    };
                }
            }

            // The collider's parent must carry a Bullet component, or this line throws. Its
            // TriggerAction, when set, receives the collider's transform.
            var act = obj.transform.parent.GetComponent<Bullet>().TriggerAction;
            #region wang
            {
                if (act != null)
                {
                    act.Invoke(obj.transform);
                }
            }
            #endregion
            // The server's reply to this request comes back through OnAttackMonsterResult, which
            // decides whether the plane dies.
            SessionComponent.Instance.Session.Send(new Actor_AttackMonster() { PlaneObjectId = PlaneObjId });
            ETModel.EffectFactory.Inst.ShowEffect("wang", obj.transform.position, "wang1", 1.1f);
            // These client-side updates run on every hit, before the server has confirmed it.
            UpdateRedPacktetProgress();
            UpdateGoldAndUnLockPercent();
            UpdateNewUserActivityExp();
        }


        /// <summary>
        /// Publishes the equipped cannon's level as activity experience. Nothing is published when
        /// no cannon is equipped.
        /// </summary>
        public void UpdateNewUserActivityExp()
        {
            var notes = MapHelper.GetEquipedCannonMultipleInfo();
            if (notes == null)
                return;
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.C2C_UpdateNewUserActivityExp);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.C2C_UpdateNewUserActivityExp, notes.Level);
        }

        private void UpdateGoldAndUnLockPercent()
        {
            var notes = MapHelper.GetEquipedCannonMultipleInfo();
            if (notes == null)
                return;
            // Each hit takes the cannon level from the local gold, which is floored at zero.
            // Example: gold 5 and level 10 gives −5, which is clamped to 0.
            UserComponent.Instance.User.Gold -= notes.Level;
            UserComponent.Instance.User.Gold = UserComponent.Instance.User.Gold < 0
                ? 0
                : UserComponent.Instance.User.Gold;
            Actor_UpdateUserGold m_UpdateUserGold = new Actor_UpdateUserGold();
            m_UpdateUserGold.AllGold = UserComponent.Instance.User.Gold;
            {
                // The new total goes out on the "UpdateGold" service, not on the custom listener
                // server the other notifications use.
                var service = DataListenerServer.GetService("UpdateGold");

                DataListenerTools.AddData(service, Msg.UpdateGold);
                DataListenerTools.SetData(service, Msg.UpdateGold, m_UpdateUserGold, true);
            }
        }

        private void UpdateRedPacktetProgress()
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer,
                Msg.RedPocketProgressClient);
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer,
                Msg.RedPocketProgressClient, 0);
        }

        /// <summary>
        /// One pool per prefab path. Spawn and despawn must use the same path, which each Plane
        /// keeps in its Path field.
        /// </summary>
        public Dictionary<string, LeanGameObjectPool> PlaneObjectPool =
            new Dictionary<string, LeanGameObjectPool>();

        /// <summary>
        /// Live planes by ObjectId. Every handler looks planes up here, and a plane that is missing
        /// is treated as already gone.
        /// </summary>
        public Dictionary<string, Plane> PlaneETDic = new Dictionary<string, Plane>();

        /// <summary>
        /// Scale factors applied as value × factor / 100 when converting route points to world
        /// positions.
        /// </summary>
        public float WchangeParam = 0.6944444f;
        public float HchangeParam = 0.6944444f;

        /// <summary>
        /// 添加一个飞机预制到飞机对象池中
        /// </summary>
        public void AddPlaneToPool(string path, int num = 30)
        {
            // Repeated calls for the same path keep the first pool and its sizes. The pool is
            // configured while disabled and enabled only after Prefab, Preload and Capacity are
            // set.
            if (!PlaneObjectPool.ContainsKey(path))
            {
                //对象池组件挂载在这个gameobject中
                var obj = new GameObject(path);
                obj.transform.SetParent(this.GameObject.transform);
                var pool = obj.AddComponent<LeanGameObjectPool>();
                pool.enabled = false;
                pool.Prefab = BDFramework.ResourceMgr.BResources.Load<GameObject>(path);
                pool.Notification = LeanGameObjectPool.NotificationType.IPoolable;
                pool.Preload = num;
                pool.Capacity = num;
                pool.Recycle = true;
                pool.Persist = false;
                pool.Stamp = false;
                pool.Warnings = false;
                pool.enabled = true;
                PlaneObjectPool.Add(path, pool);
            }
        }

        /// <summary>
        /// 从对象池获取GameObject
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public GameObject SpawnPlaneFromPool(string path)
        {
            // Makes sure a pool exists first, with 30 objects by default, so any prefab path can
            // be spawned without preregistration.
            AddPlaneToPool(path);
            GameObject item = null;

            if (PlaneObjectPool.TryGetValue(path, out var po))
            {
                // Spawns far from view with no parent. OnNewPlane repositions the object and
                // reparents it under this component.
                item = po.Spawn(new Vector3(1e5f, 1e6f), Quaternion.identity, null);
            }
            else
            {
                BDebug.LogError("对象池中不存在GameObject:" + path);
            }

            return item;
        }

        /// <summary>
        /// 将一个gameobject返回到对象池
        /// </summary>
        /// <param name="path"></param>
        /// <param name="gobj"></param>
        /// <returns></returns>
        public bool DeSpawnPlaneFromPool(string path, GameObject gobj)
        {
            // The object goes back with no delay. An unknown path only logs an error, and the
            // object is left as it is.
            if (PlaneObjectPool.TryGetValue(path, out var po))
            {
                po.Despawn(gobj, 0);
            }
            else
            {
                BDebug.LogError("对象池中不存在GameObject:" + path);
            }

            // The returned value is Unity's implicit bool of gobj, which is true while the object
            // exists, whether or not a pool was found.
            return gobj;
        }


    }
}
