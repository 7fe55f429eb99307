/*
 * Spawns the user plane prefab hidden under this component's object at a fixed local position, and
 * publishes the component as Instance. Start shows the plane and End hides it again, so callers
 * toggle one object instead of creating new ones.
 */
using BDFramework.ResourceMgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class UserPlaneConponentSystem : AwakeSystem<UserPlaneConponent>
    {
        public override void Awake(UserPlaneConponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 跟随被拖动的飞机Go
    /// </summary>
    public class UserPlaneConponent : Component
    {
        public GameObject UserPlaneGo;
        
        public static UserPlaneConponent Instance { get; private set; }
        
        public void Awake()
        {
            Instance = this;
            UserPlaneGo = BResources.Load<GameObject>("Prefabs/Hero/UserPlane");
            UserPlaneGo = GameObject.Instantiate(UserPlaneGo);
            UserPlaneGo.transform.SetParent(this.GameObject.transform);
            UserPlaneGo.transform.localPosition   = new Vector3(1, -2, 1);
            // Stays hidden until Start is called.
            UserPlaneGo.gameObject.SetActive(false);
        }
        
        public void Start()
        {
            UserPlaneGo.gameObject.SetActive(true);
        }
        
        private void OnDragMoveHotFix()
        {
        }
        
        public void End()
        {
            UserPlaneGo.gameObject.SetActive(false);
        }
        
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
