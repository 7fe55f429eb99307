/*
 * Shows a floating multiple readout. ShowCannonMultiple turns each character of the text into a
 * TextMeshPro sprite tag, spawns a clone from CannonMultipleComponent's pool, plays an arc
 * animation, and hides the clone after 1.5 seconds. The component and pool are looked up on first
 * use and cached, so CannonMultipleComponent must already be on the scene by then. Inst is a
 * lazily created singleton that belongs to no entity.
 */
using ETModel;
using Lean.Pool;
using System.Collections;
using System;
using System.Text;
using UnityEngine;
using TMPro;
using BDFramework.ResourceMgr;
using BDFramework;
using DG.Tweening;

namespace ETHotfix
{


    public class CannonMultipleFactory
    {
        private static CannonMultipleFactory cannonMultipleFactory;

        private CannonMultipleComponent cannonMultipleComponent;

        private LeanGameObjectPool leanGameObjectPool;

        public static CannonMultipleFactory Inst
        {
            get
            {
                if (cannonMultipleFactory == null)
                {
                    cannonMultipleFactory = new CannonMultipleFactory();
                }
                return cannonMultipleFactory;
            }
        }

        public void Init()
        {

        }

        public void ShowCannonMultiple(string info)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var item in info)
            {
                // Each character becomes one sprite index tag. Example: "12" yields
                // <sprite=1><sprite=2>.
                stringBuilder.Append("<sprite=" + item + ">");
            }

            if (cannonMultipleComponent == null)
            {
                cannonMultipleComponent= Game.Scene.GetComponent<CannonMultipleComponent>();
            }

            if (leanGameObjectPool == null)
            {
                leanGameObjectPool = cannonMultipleComponent.GameObject.GetComponent<LeanGameObjectPool>();
            }

            // Spawns at the origin under the pool's transform. FlyTo then sets absolute world
            // coordinates.
            GameObject go = leanGameObjectPool.Spawn(Vector3.zero, Quaternion.identity,
                leanGameObjectPool.transform, true);

            go.GetComponent<TextMeshPro>().text = stringBuilder.ToString();

            RectTransform rectTransform = go.GetComponent<RectTransform>();

            //动画
            FlyTo(go.transform);

            // Deactivates the object 1.5 s later, once the 1 s flight has finished.
            IEnumeratorTool.StartCoroutine(Recycle(rectTransform.gameObject));

        }

        public void FlyTo(Transform transform)
        {
            // Next's upper bound is exclusive, so fRtd is 0.01 to 0.99.
            float fRtd = new System.Random().Next(1, 100) / 100f;
            UnityEngine.Debug.Log(fRtd);
            float offset = 0;
            // Values up to 0.5 fly right to x 0.81 to 1.3, larger ones fly left to x -1.31 to
            // -1.79. Example: 0.3 gives 1.1, and 0.7 gives -1.5.
            if (fRtd<=0.5f)
            {
                offset = 0.8f + fRtd;
            }
            else
            {
                offset = -0.8f - fRtd;
            }
            float speed = 1f;
            // Peak height is 3.01 to 3.99 in world y. It is an absolute height, not an offset from
            // the start.
            float deY = 3f + fRtd;
            float oY = transform.position.y;

            var seq = DOTween.Sequence();
            // X moves linearly for 1 s. Meanwhile Y rises to deY in the first 0.5 s and falls back
            // to its starting y in the second 0.5 s, which traces an arc.
            seq.Append(transform.DOMoveX(offset, speed).SetEase(Ease.Linear));
            seq.Insert(0, transform.DOMoveY(deY, speed / 2).SetEase(Ease.OutCirc));
            seq.Insert(speed / 2, transform.DOMoveY(oY, speed / 2).SetEase(Ease.InCirc));

          
        }

        static IEnumerator Recycle(GameObject ob)
        {
            yield return new WaitForSeconds(1.5f);
            ob.SetActive(false);
        }
    }
}
