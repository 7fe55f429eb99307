/*
 * Hosts transient feedback: floating text is reparented under CenterDown and rises in stages, and
 * tips are reparented under Center and drift up. When its animation ends, each object is
 * deactivated. Tips are also returned to FlyingComponent's center2TopPool. On the first Open, the
 * window also subscribes to the offline notification, which shows the popout window.
 */
using BDFramework;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using DG.Tweening;
using ETHotfix;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using SuperScrollView;
using System.Linq;
using BDFramework.Core.Tools;
using Game;
using BDFramework.UI;

namespace MeldaVex.UI
{
    [UI((int)WinEnum.Win_Flying, "Windows/UFlux/Flying/Window_Flying")]
    public class Window_Flying : AWindow
    {
        [TransformPath("CenterDown")]
        public Transform CenterDown;

        [TransformPath("Center")]
        public Transform Center;

        /// <summary>
        /// Guards the offline subscription so repeated Open calls register it only once for the
        /// life of this window.
        /// </summary>
        private bool offLineListenerAdded;

        public Window_Flying(string path) : base(path)
        {
        }

        public override void Close()
        {
            base.Close();
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Open()
        {
            base.Open();
            if (offLineListenerAdded) return;
            offLineListenerAdded = true;
            // Each offline notification opens the popout on the top layer and then sends it the
            // OffLineInfo message.
            DataListenerTools.AddListener<string>(DataListenerComponent.Instance.CustomDataListenerServer, Msg.UserIsOffLine, (p) =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                UIMessageData msg = new UIMessageData(WinMsg.OffLineInfo, "");
                UIManager.Inst.SendMessage(WinEnum.Win_Popout, msg);
            });
        }

        [UIMessage((int)WinMsg.FlyingText4Center2Top)]
        void Center2TopMessage(UIMessageData msg)
        {
            GameObject obj = msg.GetData<GameObject>();
            obj.transform.SetParent(CenterDown, false);
            TextMoved(obj.transform);
        }
        /// <summary>
        /// Each target Y is computed from the start position when this method is called. The text
        /// holds for 0.5s, pauses 0.2s, rises 400 over 0.5s, and then rises a further 200 to reach
        /// 600 above its start.
        /// </summary>
        private void TextMoved(Transform trans)
        {
            TMP_Text t = trans.gameObject.GetComponent<TMP_Text>();
            Sequence textMoveSequence = DOTween.Sequence();
            Tweener moveDown = trans.DOLocalMoveY(trans.localPosition.y, 0.5f);
            Tweener moveUp = trans.DOLocalMoveY(trans.localPosition.y + 400f, 0.5f);
            Tweener moveUp2 = trans.DOLocalMoveY(trans.localPosition.y + 600f, 0.5f);
            textMoveSequence.Append(moveDown);
            textMoveSequence.AppendInterval(0.2f);
            textMoveSequence.Append(moveUp);
            textMoveSequence.Append(moveUp2);
            moveUp2.OnComplete(() => { OnMoveComplete(textMoveSequence, trans.gameObject); });
        }
        private void OnMoveComplete(Sequence textMoveSequence, GameObject obj)
        {
            // The sequence is killed when its last tween completes, and then the text is hidden.
            textMoveSequence.Kill();
            obj.SetActive(false);
        }

        [UIMessage((int)WinMsg.Tips)]
        void Tips(UIMessageData msg)
        {
            GameObject item = msg.GetData<GameObject>();
            item.transform.SetParent(Center, false);
            // Each tip is moved to the centre origin. After a 1s delay it rises 80 units over 2s,
            // then it is hidden and returned to the pool.
            item.transform.localPosition = new Vector3(0, 0);
            item.transform.DOLocalMoveY(item.transform.localPosition.y + 80f, 2).SetDelay(1).OnComplete(() =>
            {
                item.SetActive(false);
                FlyingComponent.Instance.center2TopPool.Despawn(item, 0);
            });
        }
    }
}
