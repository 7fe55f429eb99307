/*
 * Wraps a monster's health bar object. The awake system passes in the bar object and the monster.
 * Awake shows the monster HP as both current and maximum in the info text and sets the bar value
 * to 1. Postion reads and moves the entity's own GameObject, and Dispose sets the bar back to 0
 * after the base disposal.
 */
using Assets.ProgressBars.Scripts;
using ETModel;
using TMPro;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ProgressBarAwakeSystem : AwakeSystem<ProgressBar, GameObject, Monster>
    {
        public override void Awake(ProgressBar self, GameObject gameObject, Monster monsterBuf)
        {
            self.Awake(gameObject, monsterBuf);
        }
    }

    public class ProgressBar : Entity
    {
        public GameObject ProgressObj;
        
        private GuiProgressBar guiProgressBar;
        
        private TMP_Text textMeshInfo;
        
        public void Awake(GameObject progressObj, Monster monsterBuf)
        {
            this.ProgressObj = progressObj;
            this.textMeshInfo = progressObj.transform.Find("info").GetComponent<TMP_Text>();
            // Example: HP 200 shows "200 / 200".
            this.textMeshInfo.text = $"{monsterBuf.HP} / {monsterBuf.HP}";
            this.guiProgressBar = progressObj.GetComponent<GuiProgressBar>();
            this.guiProgressBar.Value = 1;
        }

        public Vector3 Postion
        {
            get
            {
                return this.GameObject.transform.position;
            }
            set
            {
                this.GameObject.transform.position = value;
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Runs after base.Dispose and uses the reference cached in Awake, so Awake must have
            // run before Dispose.
            this.guiProgressBar.Value = 0;
        }
    }
}
