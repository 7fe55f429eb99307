/*
 * Turns touch input and an auto-fire setting into a repeating fire loop. Awake spawns a LeanTouch
 * prefab under this component's object, hooks finger down and up handlers that set IsFinger, and
 * starts one coroutine that polls the flags and calls FireComponent.Fire with the volley flag.
 * Frenzy and volley are timed modes: each Start call sets its flag and starts a coroutine that
 * clears it later. A version counter makes sure only the newest call's timer ends the mode.
 * Dispose unhooks the static LeanTouch events.
 */
using System.Collections;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using ETModel;
using Lean.Touch;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class LeanTouchComponentSystem : AwakeSystem<LeanTouchComponent>
    {
        public override void Awake(LeanTouchComponent self)
        {
            self.Awake();
        }
    }

    public class LeanTouchComponent : Component
    {
        /// <summary>
        /// 是否引线自动开火
        /// </summary>
        public bool IsFinger = false;

        /// <summary>
        /// 是否开启自动开火
        /// </summary>
        public bool IsAutoFire = false;

        /// <summary>
        /// 是否是狂暴状态
        /// </summary>
        public bool IsKuangBao = false;

        /// <summary>
        /// 是否开启齐射
        /// </summary>
        public bool IsQiShe;

        public bool CanFire = true;

        /// <summary>
        /// Seconds between shots: 0.1 while frenzy is on, otherwise 0.2; the fire loop waits this
        /// long after each shot.
        /// </summary>
        public float AttackTime => IsKuangBao ? 0.1f : 0.2f;

        /// <summary>
        /// Bumped by each frenzy timer as it starts; a timer only clears frenzy if no newer timer
        /// started during its wait.
        /// </summary>
        private int kuangBaoVersion;

        private int qiSheVersion;

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // LeanTouch events are static, so the handlers have to be removed here or the
            // delegates keep pointing at this disposed component.
            LeanTouch.OnFingerDown -= OnTouchDown;
            LeanTouch.OnFingerUp -= OnTouchUp;
        }

        public void Awake()
        {
            GameObject leanTouch = BResources.Load<GameObject>($"Prefabs/LeanTouch/LeanTouch");
            leanTouch = GameObject.Instantiate(leanTouch);
            leanTouch.transform.SetParent(this.GameObject.transform);
            LeanTouch.OnFingerDown += OnTouchDown;
            LeanTouch.OnFingerUp += OnTouchUp;
            IEnumeratorTool.StartCoroutine(OnAutoFire());
            DataListenerComponent.Instance.CustomDataListenerServer.AddListener(Msg.AutoAttackChange, p => { this.IsAutoFire = (bool) p; });
        }

        public void StartKuangBao(int time)
        {
            this.IsKuangBao = true;
            IEnumeratorTool.StartCoroutine(OnCloseKuangBao(time));
            Game.Scene.GetComponent<PlayerComponent>().StartKuangBao();
        }

        IEnumerator OnCloseKuangBao(int time)
        {
            // Example: StartKuangBao(5) and then StartKuangBao(5) two seconds later give versions
            // 1 and 2; the first timer wakes at 5s, sees version 2 and leaves frenzy on until the
            // second timer ends it at 7s.
            int version = ++this.kuangBaoVersion;
            yield return new WaitForSeconds(time);
            if (version != this.kuangBaoVersion)
            {
                yield break;
            }
            this.IsKuangBao = false;
            Game.Scene.GetComponent<PlayerComponent>().EndKuangBao();
        }

        public void StartQiShe(int time)
        {
            this.IsQiShe = true;
            IEnumeratorTool.StartCoroutine(OnCloseQiShe(time));
        }

        IEnumerator OnCloseQiShe(int time)
        {
            int version = ++this.qiSheVersion;
            yield return new WaitForSeconds(time);
            if (version != this.qiSheVersion)
            {
                yield break;
            }
            this.IsQiShe = false;
        }

        IEnumerator OnAutoFire()
        {
            // The loop ends once the component is disposed, and every branch yields, so it never
            // spins without waiting.
            while (!this.IsDisposed)
            {
                if (CanFire)
                {
                    if (!IsAutoFire)
                    {
                        if (IsFinger)
                        {
                            Game.Scene.GetComponent<FireComponent>().Fire(this.IsQiShe);
                            yield return new WaitForSeconds(AttackTime);
                        }
                        else
                        {
                            // Idle poll with neither auto-fire nor a held finger; a new touch can
                            // wait up to 0.5s before the first shot.
                            yield return new WaitForSeconds(0.5f);
                        }
                    }
                    else
                    {
                        Game.Scene.GetComponent<FireComponent>().Fire(IsQiShe);
                        yield return new WaitForSeconds(AttackTime);
                    }
                }
                else
                {
                    // While firing is blocked, re-checks once per second.
                    yield return new WaitForSeconds(1f);
                }
            }
        }
        
        private void OnTouchUp(LeanFinger obj)
        {
            IsFinger = false;
        }
        
        private void OnTouchDown(LeanFinger obj)
        {
            // Touches that land on UI do not start firing.
            if (UITool.IsClickUI())
            {
                return;
            }
            IsFinger = true;
        }
    }
}
