/*
 * Builds an endlessly scrolling background from three stacked copies of the normal sprite plus a
 * separate boss backdrop, and switches between the two. Awake creates two child groups: BossParGo
 * holds the boss prefab, and MoveParGo holds background1 to background3. It then starts a
 * coroutine that slides MoveParGo downward and moves whichever copy has scrolled off to the top of
 * the stack. ChangeBg finds both groups by name, so the child names set here must stay unchanged.
 * The loop ends once the component is disposed.
 */
using System.Collections;
using BDFramework.ResourceMgr;
using ETModel;
using Google.Protobuf.Collections;
using UnityEngine;
using BDFramework.DataListener;
using DG.Tweening;
using Vector3 = UnityEngine.Vector3;

namespace ETHotfix
{
    [ObjectSystem]
    public class GameBackgroundComponentSystem : AwakeSystem<GameBackgroundComponent>
    {
        public override void Awake(GameBackgroundComponent self)
        {
            self.Awake();
        }
    }
    public class GameBackgroundComponent : Component
    {
        public static GameBackgroundComponent Instance
        {
            get;
            set;
        }

        SpriteRenderer spriteRenderer;
        /// <summary>
        /// This value is the vertical spacing between stacked copies and also the scroll distance
        /// after which one copy is recycled.
        /// </summary>
        private float PerImageY = 22.45f;//单张背景图片高度

        private int Num = 1;//背景图片循环计数
        private int NextImageNum = 1;//判断是哪一张背景图片进行循环
        private Transform MoveTrans;//循环移动的图片

        public void Awake()
        {
            Instance = this;
            GameObject.layer = LayerNames.GetLayerInt("Background");
            Sprite sprite = BResources.Load<GameObject>("Prefabs/BackGround/background").GetComponent<SpriteRenderer>().sprite;

            GameObject bossgo = GameObject.Instantiate(BResources.Load<GameObject>("Prefabs/BackGround/bossbg"));
            // These clones copy the host as it stands at this point, before any of the children
            // below are attached, and serve as the group and tile objects.
            GameObject bossgo1 = GameObject.Instantiate(GameObject);
            GameObject movego = GameObject.Instantiate(GameObject);
            GameObject backgo1 = GameObject.Instantiate(GameObject);
            GameObject backgo2 = GameObject.Instantiate(GameObject);
            GameObject backgo3 = GameObject.Instantiate(GameObject);

            bossgo1.layer = LayerNames.GetLayerInt("Background");
            bossgo1.transform.SetParent(GameObject.transform);
            bossgo1.transform.localPosition = Vector3.zero;
            bossgo1.name = "BossParGo";

            bossgo.layer = LayerNames.GetLayerInt("Background");
            bossgo.transform.SetParent(bossgo1.transform);
            bossgo.transform.localPosition = Vector3.zero;

            movego.layer = LayerNames.GetLayerInt("Background");
            movego.transform.SetParent(GameObject.transform);
            movego.transform.localPosition = Vector3.zero;
            movego.name = "MoveParGo";

            backgo1.name = "background1";
            backgo1.layer = LayerNames.GetLayerInt("Background");
            backgo1.transform.SetParent(movego.transform);
            backgo1.transform.localPosition = Vector3.zero;
            // The spriteRenderer field is overwritten for each tile and ends up referring to
            // background3's renderer.
            spriteRenderer = backgo1.AddComponent<SpriteRenderer>();
            spriteRenderer.sprite = sprite;
            spriteRenderer.sortingOrder = -10;

            backgo2.name = "background2";
            backgo2.layer = LayerNames.GetLayerInt("Background");
            backgo2.transform.SetParent(movego.transform);
            backgo2.transform.localPosition = new Vector3(0, PerImageY, 0);
            spriteRenderer = backgo2.AddComponent<SpriteRenderer>();
            spriteRenderer.sprite = sprite;
            spriteRenderer.sortingOrder = -10;

            backgo3.name = "background3";
            backgo3.layer = LayerNames.GetLayerInt("Background");
            backgo3.transform.SetParent(movego.transform);
            backgo3.transform.localPosition = new Vector3(0, PerImageY * 2, 0);
            spriteRenderer = backgo3.AddComponent<SpriteRenderer>();
            spriteRenderer.sprite = sprite;
            spriteRenderer.sortingOrder = -10;
            Num = 2;//因为展示了三张图片，所以第一次判断需要展示第四张图片
            NextImageNum = 1;
            // This lookup must come after movego is named MoveParGo, and the coroutine started
            // next depends on MoveTrans.
            MoveTrans = GameObject.transform.Find("MoveParGo");

            IEnumeratorTool.StartCoroutine(OnBackGroundMove());//开始轮播
            // Starts with the scrolling group visible and the boss group hidden.
            ChangeBg(false);
        }
        public void ChangeBg(bool isboss)
        {
            GameObject.transform.Find("BossParGo").gameObject.SetActive(isboss);
            GameObject.transform.Find("MoveParGo").gameObject.SetActive(!isboss);
        }
        IEnumerator OnBackGroundMove()
        {
            // Moving 0.02 units every 0.04 s gives about 0.5 units per second, so one 22.45-unit
            // tile passes in roughly 45 s.
            WaitForSeconds waitForSeconds = new WaitForSeconds(0.04f);
            // The offset keeps changing while the boss group is shown, because the loop does not
            // check ChangeBg's state.
            while (!IsDisposed)
            {
                MoveTrans.position -= new Vector3(0, 0.02f, 0f);
                // The check compares world y, so the host's position shifts the thresholds. Trace
                // with the host at the origin: Num starts at 2, so when y drops below -22.45,
                // background1 moves to local 22.45 * 3 = 67.35, above the top copy at 44.9. At
                // -44.9, background2 moves to 89.8. NextImageNum cycles 1, 2, 3, 1.
                if (MoveTrans.position.y < -PerImageY * (Num - 1))//向下移动了一张图片的距离，就需要循环
                {
                    Transform trans = GameObject.transform.Find("MoveParGo/background" + NextImageNum);
                    Num++;
                    trans.localPosition = new Vector3(0, PerImageY * Num, 0);
                    if (NextImageNum == 1)
                    {
                        NextImageNum = 2;
                    }
                    else if (NextImageNum == 2)
                    {
                        NextImageNum = 3;
                    }
                    else if (NextImageNum == 3)
                    {
                        NextImageNum = 1;
                    }
                }
                
                yield return waitForSeconds;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            Instance = null;
        }
    }
}
