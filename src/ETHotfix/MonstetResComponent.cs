/*
 * Owns the live monsters of the battle scene and sets the pace of their attacks. Awake registers
 * three listeners: the auto and manual refresh messages both retire every current monster and
 * build new ones from the Monster list in the message, and a successful use of item 101 shortens
 * the attack period for a number of seconds. New monsters are instantiated from their prefab name,
 * wrapped in a MonsterET keyed by MonsterId and placed through Add, which records them in
 * idMonsters and pushes a RefreshUI notice. OnMonsterDead is the removal path, and it takes a
 * monster out of idMonsters before its death handling runs. The listeners do nothing once the
 * component is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using ETModel;
using Lean.Pool;
using DG.Tweening;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
    [ObjectSystem]
    public class MonsterComponentSystem : AwakeSystem<MonsterComponent>
    {
        public override void Awake(MonsterComponent self) //一进注册怪物动画事件
        {
            self.Awake();
        }
    }

    public class MonsterComponent : Component
    {
        public LeanGameObjectPool lop; //obj对象池 要用池.生() 或者池.回收()
       
        public static MonsterComponent Instance { get; private set; }

        private bool IsAutoAttack = false;

        private TimerComponent AutoAttackTimer;

        private CancellationToken cancelLogin;

        public void Awake()
        {
            Instance = this;
            lop = GameObject.AddComponent<LeanGameObjectPool>();
            lop.enabled = false;
            
            //自动刷新怪物
            DataListenerTools.AddListener(DataListenerServer.Create("AutoRefreshMonster"),Msg.AutoRefreshMonster,
                (o) =>
            {
                if (this.IsDisposed) return;
                // The payload is expected to be a RepeatedField<Monster>; any other type makes the
                // cast null, and the Count in the log below then throws.
                var monsters = o as Google.Protobuf.Collections.RepeatedField<Monster>;
                
                ///移除所有怪物
                foreach (var monster in idMonsters.Values.ToList())
                {
                    // Passing false as isAutoRefresh destroys each old monster at once, with no
                    // coin effect and no request for a replacement.
                    IEnumeratorTool.StartCoroutine(OnMonsterDead(monster,false,IsAutoAttack));
                }
                Debug.Log("收到自动刷新怪物消息。。。。Msg.AutoRefreshMonster:"+monsters.Count);
                foreach (var monsterinfo in monsters)
                {
                    var go = BResources.Load<GameObject>(monsterinfo.PrefabName);
                    Debug.Log("生成资源。。。。:"+go);
                    // Each prefab is loaded and instantiated, then passed to the factory, whose
                    // awake parents the instance under the new entity.
                    GameObject instantiate = GameObject.Instantiate(go);
                    //创建怪物
                    var  monster  = ComponentFactory.CreateWithId<MonsterET, GameObject>(monsterinfo.MonsterId, instantiate);
                    //添加怪物 
                    this.Add(monster,monsterinfo);
                }
    
            });

            
            //手动刷新怪物
            DataListenerTools.AddListener(DataListenerServer.Create("ManualRefreshMonster"),Msg.ManualRefreshMonster,
                (o) =>
                {
                    if (this.IsDisposed) return;
                    //移除所有怪物
                    foreach (var monster in idMonsters.Values.ToList())
                    {
                        IEnumeratorTool.StartCoroutine(OnMonsterDead(monster,false,IsAutoAttack));
                    }
                   
                    var monsters = o as Google.Protobuf.Collections.RepeatedField<Monster>;
                    // Same rebuild as the auto refresh path without the logging, except that here
                    // the old monsters are retired before the payload is cast.
                    foreach (var monsterinfo in monsters)
                    {
                        var go = BResources.Load<GameObject>(monsterinfo.PrefabName);
                        GameObject instantiate = GameObject.Instantiate(go);
                        //创建怪物
                        var  monster  = ComponentFactory.CreateWithId<MonsterET, GameObject>(monsterinfo.MonsterId, instantiate);
                        //添加怪物 
                        this.Add(monster,monsterinfo);
                    }
    
                });

           
            DataListenerTools.AddListener<Actor_UseItem>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.UseItem, (o) =>
                {
                    if (this.IsDisposed) return;
                    if (o.Error == 0)//使用道具成功
                    {
                        if (o.ItemId == 101)//狂暴药水
                        {
                            // Switches to KuangBaoAttackPeriod, which is 125 ms against the 500 ms
                            // base and so attacks four times as often, and schedules the return to
                            // the base period after o.Value seconds.
                            currentAttackPeriod = KuangBaoAttackPeriod;
                            kuangBaoCount++;
                            IEnumeratorTool.StartCoroutine(OnCloseKuangBaoState((int)o.Value));
                        }
                    }
                   
                   

                });
        }


        public void InitAutoAttack()
        {
            IEnumeratorTool.StartCoroutine(AutoAttack());

        }

        /// <summary>
        /// 关闭狂暴状态
        /// </summary>
        /// <param name="time">单位:/秒 时间结束时间</param>
        /// <returns></returns>
        IEnumerator OnCloseKuangBaoState(int time)
        {
            yield return new WaitForSeconds(time);
            // Restores the base period once no other potion effect is still running.
            kuangBaoCount--;
            if (kuangBaoCount == 0)
            {
                currentAttackPeriod = baseAttackPeriod;
            }
        }
        IEnumerator AutoAttack()
        {
            while (true)
            {
                {
                    // The period is read again on every cycle and converted from milliseconds to
                    // seconds, so 500 waits 0.5 s and 125 waits 0.125 s.
                    yield return new WaitForSeconds(currentAttackPeriod/1000.0f);
                   
                    
                }
               
                
            }
        }

        IEnumerator OnMonsterDead(MonsterET monster,bool isAutoRefresh=true,bool isautoattack=false)
        {
            //移除点击事件
            monster.characterClick.OnMouseClick = null;
            // Removed from the lookup first, so Count and later refreshes no longer see the
            // monster even while its death animation is still playing.
            idMonsters.Remove(monster.MonsterId);
            if (isAutoRefresh)//如果是自动死亡 就是自然死亡没有掉落装备 并且要自动刷新下个怪物
            {
                // The coin multiplier is level/5+1 clamped to 2..15: level 3 gives 1 and is raised
                // to 2, level 30 gives 7, and level 80 gives 17 and is cut to 15.
                var levelmult = monster.MonsterLevel / 5 + 1; //获得当前金币倍数
                if (levelmult < 2)
                {
                    levelmult = 2;
                }

                if (levelmult > 15)
                {
                    levelmult = 15;
                }
                
                //提示获得金币数量
                FlyingComponent.Instance.ShowCoins(monster.MonsterObj.transform.position, levelmult);
            }
            // isAutoRefresh is passed as the dead flag: true plays the death animation and asks
            // the server for a new monster when it ends, and false destroys the object at once.
            monster.PlayDeadAnim(isAutoRefresh,isautoattack);//播放怪物死亡动画
           
            yield return null;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            
            base.Dispose();

            this.idMonsters.Clear();
            

            // Reset so that callers of Instance see null once this component is gone.
            Instance = null;
        }

        
        /// <summary>
        /// Places a freshly created monster under this component: the entity object sits 1.3 units
        /// above the container, and the visual sits at the entity's origin at 0.8 scale.
        /// </summary>
        public void Add(MonsterET monster,Monster buffInfo)
        {
            monster.GameObject.transform.SetParent(this.GameObject.transform);
            monster.GameObject.transform.localPosition=new Vector3(0, 1.3f,0);
            monster.MonsterObj.transform.localPosition = Vector3.zero;
            monster.MonsterObj.transform.localScale=Vector3.one*0.8f;
            monster.MonsterObj.SetActive(true);
            monster.MonsterId = buffInfo.MonsterId;
            monster.MonsterLevel = buffInfo.Level;
            // Dictionary.Add throws on an id that is already present, so two live monsters must
            // never share a MonsterId.
            this.idMonsters.Add(buffInfo.MonsterId, monster);
            
            
            //刷新UI消息   疑问 刷新UI用离散数据推送还是，用当前UnityEngine.Object消息推送
            DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RefreshUI);
            // The RefreshUI key is registered and then set to the new monster's visual object,
            // which is what its listeners receive.
            DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RefreshUI, monster.MonsterObj);
        }

        /// <summary>
        /// Counts only monsters still in the lookup, so monsters that are in their death animation
        /// are already excluded.
        /// </summary>
        public int Count => this.idMonsters.Count;
        
       



        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        /// <summary>
        /// Keyed by MonsterId; Add is the only insert, and OnMonsterDead is the only removal apart
        /// from the clear in Dispose.
        /// </summary>
        private readonly Dictionary<long, MonsterET> idMonsters = new Dictionary<long, MonsterET>();//通过id获得当前已经存在的怪物

        /// <summary>
        /// Periods are in milliseconds, and AutoAttack divides them by 1000 to get seconds.
        /// </summary>
        private int baseAttackPeriod = 500; //最基础的攻击间隔
        private int KuangBaoAttackPeriod = 125;
        private int currentAttackPeriod = 500; //当前攻击间隔
        private int kuangBaoCount = 0;
    }
}
