/*
 * Spawns the player prefab under this component's object at a fixed offset and drives its Spine
 * animation. A looping default animation starts on Awake, StartKuangBao switches to a different
 * loop, and EndKuangBao switches back to the default. LeanTouchComponent calls these two from its
 * frenzy start and frenzy timer.
 */
using UnityEngine;
using BDFramework.ResourceMgr;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class PlayerComponentSystem : AwakeSystem<PlayerComponent>
    {
        public override void Awake(PlayerComponent self)
        {
            self.Awake();
        }
    }

    public class PlayerComponent : Component
    {
        public GameObject PlayerObj;
        
        public void Awake()
        {
            var go = BResources.Load<GameObject>("Prefabs/Player/player1");
            PlayerObj = GameObject.Instantiate(go);
            PlayerObj.transform.SetParent(this.GameObject.transform);
            PlayerObj.transform.localPosition = new Vector3(0, -2.5f, 0);
            var spine = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
            // Sets track 0 to loop, replacing whatever was playing there.
            spine?.state?.SetAnimation(0, "da3", true);
        }

        public void StartKuangBao()
        {
            var spine = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
            spine?.state?.SetAnimation(0, "kai3", true);
        }

        public void EndKuangBao()
        {
            var spine = PlayerObj.transform.Find("Spine").GetComponent<SkeletonAnimation>();
            spine?.state?.SetAnimation(0, "da3", true);
        }
    }
}
