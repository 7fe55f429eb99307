/*
 * Holds one plane's data and shows its level label briefly after a collision. The constructor
 * starts a polling coroutine that hides the label about a second after OnCollider2D shows it.
 * SetLevel or Dispose can end that coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix {
    //具体飞机数据类
    public class Plane {
        public string ObjectId;

        public GameObject Go;

        public Actor_NewPlane PlaneInfo;

        public string Path;

        public Transform Image;

        public int Index;

        public List<PathData> LinePath;

        public PlaneCore PlaneCore;

        public int PlaneId;

        public bool IsShowLevel;

        public Transform LevelGo;

        DateTime HideTime;
        bool IsDispose;

        public Plane() {
            IsDispose = false;
            IEnumeratorTool.StartCoroutine(OnShowLevel());
        }

        /// <summary>
        /// Go and PlaneInfo must be set before this call. Without an Image/Level child, the polling
        /// loop is told to stop.
        /// </summary>
        public void SetLevel() {
            LevelGo = Go.transform.Find("Image/Level");
            if (LevelGo != null) {
                LevelGo.transform.Find("Value").GetComponent<TMPro.TextMeshPro>().text = "Lv" + PlaneInfo.Level;
                LevelGo.gameObject.SetActive(false);
            } else {
                IsDispose = true;
            }
        }

        /// <summary>
        /// 被碰撞2D
        /// </summary>
        public void OnCollider2D() {
            if (LevelGo == null) {
                return;
            }
            LevelGo.gameObject.SetActive(true);
            IsShowLevel = true;
            // Each hit pushes the hide time forward. With one-second polling, the label stays up
            // for roughly one to two seconds.
            HideTime = DateTime.Now.AddSeconds(1);
        }

        IEnumerator OnShowLevel() {
            while (!IsDispose) {
                if (IsShowLevel && DateTime.Now > HideTime) {
                    IsShowLevel = false;
                    LevelGo.gameObject.SetActive(false);
                }
                yield return new WaitForSeconds(1);
            }
        }

        public void Dispose() {
            IsDispose = true;
        }
    }
}
