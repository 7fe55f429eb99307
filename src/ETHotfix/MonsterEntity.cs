/*
 * Wraps one instantiated monster prefab as an entity. Awake parents the prefab under the entity's
 * object and caches its body child, click handler, Spine animation and bind points, so the prefab
 * must carry a body child with CharacterClick and SkeletonAnimation. Shake plays a short scale
 * pulse on the body, and PlayDeadAnim ends the entity either after the Dead animation or at once.
 */
using BDFramework.DataListener;
using BDFramework.UI;
using DG.Tweening;

namespace ETHotfix
{
    using ETModel;
    using UnityEngine;

    [ObjectSystem]
    public class MonsterAwakeSystem : AwakeSystem<MonsterET, GameObject>
    {
        public override void Awake(MonsterET self, GameObject gameObject)
        {
            self.Awake(gameObject);
        }
    }
    
    
   
    /// <summary>
    /// 怪物entity
    /// </summary>
    public sealed class MonsterET : Entity
    {
        
       
        public CharacterClick characterClick;
        public GameObject MonsterObj;
        private Transform characterBody;
        
        public Transform Head;
        public Transform Body;
        public Transform Footer;
        
        private Tweener tweener;

        private DataListenerService dataListenerService;



        public void Awake(GameObject gameObject)
        {
            MonsterObj = gameObject; //真实的怪物OBJ
            // The visual becomes a child of the entity's own GameObject, so setting Postion moves
            // the visual with it.
            gameObject.transform.SetParent(GameObject.transform);
            
            characterBody = gameObject.transform.Find("body");
            characterClick = characterBody.GetComponent<CharacterClick>();
            skeletonAnimation = characterBody.GetComponent<Spine.Unity.SkeletonAnimation>();
            
            Head = gameObject.transform.Find("Binds/Head");
            Body = gameObject.transform.Find("Binds/Body");
            Footer = gameObject.transform.Find("Binds/Footer");
            
            
            // Subscribed here and cleared both in Dispose and in MonsterComponent's death path.
            this.characterClick.OnMouseClick += this.OnMouseClick;
            
         
        }

        /// <summary>
        /// 怪物鼠标点击
        /// </summary>
        private void OnMouseClick()
        {
            if (UITool.IsClickUI())
            {
                return;
            }
            
        }
        
        /// <summary>
        /// 抖动
        /// </summary>
        public void Shake()
        {
            // Any running pulse is killed and the body recentred first; the pulse then scales to
            // 0.6 in 0.1 s and back to 0.5 in another 0.1 s.
            tweener?.Kill();
            characterBody.localPosition = Vector3.zero;
            tweener = characterBody.DOScale(new Vector3(0.6f,0.6f,0.6f),0.1f).OnComplete(()=>
            {

               tweener = characterBody.DOScale(new Vector3(0.5f,0.5f,0.5f),0.1f);

            });
        }
        
        /// <summary>
        /// Reads and writes the world position of the entity's object, not of the visual.
        /// </summary>
        public Vector3 Postion
        {
            get
            {
                return GameObject.transform.position;
            }
            set
            {
                GameObject.transform.position = value;
            }
        }

        private Spine.Unity.SkeletonAnimation skeletonAnimation;
        /// <summary>
        /// 怪物id
        /// </summary>
        public long MonsterId;

        /// <summary>
        /// 怪物等级
        /// </summary>
        public int MonsterLevel;

        private Spine.TrackEntry trackEntry;
        public void PlayDeadAnim(bool isDead = true,bool isautoattack=false)
        {
            //播放死亡动画 //注册完成回调 当动画播放完成的时候 销毁怪物 并且发送新建怪物请求
            if (isDead)
            {
                // Track 0 and no loop; the Complete handler destroys the visual, requests a new
                // monster over the session and then disposes the entity.
                skeletonAnimation.state.SetAnimation(0, "Dead", false).Complete += p =>
                {
                    //动画播放完成后销毁怪物OBJ
                    GameObject.DestroyImmediate(MonsterObj);

                    //发送新的怪物请求
                    SessionComponent.Instance.Session.Send(new Actor_NewMonster());

                    Dispose();
                };
            }
            else //普通场景切换怪物回归正常状态
            {
                // This path sends no Actor_NewMonster request.
                GameObject.DestroyImmediate(MonsterObj);
                Dispose();
            }
            
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            // Assigning null drops every subscriber, not just the handler added in Awake.
            characterClick.OnMouseClick = null;
            characterBody = null;
            
            trackEntry = null;
        }
    }
}
