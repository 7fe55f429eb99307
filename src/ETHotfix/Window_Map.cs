/*
 * Map window whose play button spawns a pooled plane at the first point of path 1. A coroutine
 * then moves the plane at constant speed through each point of that path until it reaches the last
 * one. onStart sends a ready message over the session.
 */
using System;
using System.Collections;
using ETHotfix;
using UnityEngine;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine.UI;
using LeanPool = Lean.Pool.LeanPool;

namespace ETHotfix
{
    [UIAttribute((int) WinEnum.Win_Map, "Windows/UFlux/Map/Window_Map")]
    public class Window_Map : AWindow
    {
        [TransformPath("btn_back2lobby")] public Button btn_back2lobby;
        
        [TransformPath("btnPlay")] public Button btnPlay;
        
        public Window_Map(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            btnPlay.onClick.AddListener(OnBtnPlayClick);
        }

        private void OnBtnPlayClick()
        {
            // The plane comes from PlaneComponent's pool rather than being newly instantiated.
            var plane = Game.Scene.GetComponent<PlaneComponent>().PlanePool.Spawn(Vector3.zero, Quaternion.identity);
            var pathDatas = Game.Scene.GetComponent<DBComponent>().GetPathDatasById(1);
            plane.name = "sdfa";
            // Each (x, y) point goes into both the list, which supplies the start and end points,
            // and the queue, which holds the waypoints consumed while moving.
            var positions = new System.Collections.Generic.List<Vector3>();
            var queue = new System.Collections.Generic.Queue<Vector3>();
            for (var i = 0; i < pathDatas.Count; i++)
            {
                var x = pathDatas[i].x;
                var y = pathDatas[i].y;
                {
                    positions.Add(new Vector3(x, y, 0));
                    queue.Enqueue(new Vector3(x, y, 0));
                }
            }
            
            // The path must hold at least one point, because positions[0] is read here.
            plane.transform.position = positions[0];
            //最后一个索引值
            var epos = positions.Count - 1;
            BDebug.Log("总数量:" + epos);
            BDebug.Log("targetPostion:" + positions[epos]);
            // Speed 1 means the plane covers one world unit per second.
            IEnumeratorTool.StartCoroutine(
                IEConstanSpeedMove2(plane.transform,positions[epos], queue, 1f, null, null)
            );
        }
        
        /// <summary>
        /// Each frame moves toward the queue's front point by speed × deltaTime. On arriving there
        /// it dequeues that point and heads for the next, and it stops when the position equals
        /// target, then calls onComplete.
        /// </summary>
        public static IEnumerator IEConstanSpeedMove2(Transform self, Vector3 target, System.Collections.Generic.Queue<Vector3> vector3s, float speed, Action onComplete = null, Action onUpdate = null)
        {
            while (self.position != target)
            {
                Vector3 q = vector3s.Peek();
                // The first point equals the spawn position, so the first frame dequeues it at
                // once. Because MoveTowards lands exactly on a point, this equality check does
                // fire.
                if(self.position == q)
                {
                    vector3s.Dequeue();
                    q = vector3s.Peek();
                }
                
                self.position = Vector3.MoveTowards(self.position, q, speed * Time.deltaTime);
                onUpdate?.Invoke();
                // Yielding 0 resumes the loop on the next frame.
                yield return 0;
            }
            onComplete?.Invoke();
        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close()
        {
            base.Close();
        }

        public void onStart()
        {
            // Sends the ready message without waiting for any reply.
            SessionComponent.Instance.Session.Send(new Actor_GamerReady_MeldaVex() );
        }
    }
}
