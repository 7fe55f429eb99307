/*
 * Shows a relief-gold reward. The UIMessage handler reads an Actor_ReliefRewardInfo, fills in the
 * gold amount and today's claim count against the daily maximum, and plays a reward sound at
 * volume 0.8. When the message or its data is null, the handler closes the window instead.
 */
using BDFramework.DataListener;
using BDFramework.UFlux;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) BDFramework.UI.WinEnum.Win_Relief, "Windows/UFlux/ReliefGold/Window_ReliefGold")]
    public class Window_ReliefGold : AWindow
    {
        [TransformPath("BtnClose")] 
        private Button CloseBtn;

        [TransformPath("Gold")] 
        private Text GoldText;

        [TransformPath("Tips")]
        private Text CountTipsCount;
    

        public Window_ReliefGold(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            CloseBtn.onClick.AddListener(() =>
            {
                Close();
            });
        }

        public override void Open()
        {
            base.Open();
        }

        /// <summary>
        /// Reached through the ReliefGold window message bound by this attribute, not called from
        /// inside this class.
        /// </summary>
        [UIMessage((int) BDFramework.UI.WinMsg.ReliefGold)]
        void OffLineMessage(UIMessageData msg)
        {
            if (msg == null)
            {
                Close();
                return;
            }

            Actor_ReliefRewardInfo reliefRewardInfo = msg.GetData<Actor_ReliefRewardInfo>();  //离线币福利信息

            if (reliefRewardInfo == null)
            {
               Close();      //关闭显示
               return;
            }
            GoldText.text = "金币 X " + reliefRewardInfo.Gold;
            // Rich-text color tags draw both counts in yellow between white text.
            CountTipsCount.text = $"<color=#FFFFFF>当前已领</color><color=#FFFF00> {reliefRewardInfo.TodayGetCount} </color><color=#FFFFFF>次</color><color=#FFFFFF> (今日可领</color><color=#FFFF00> {reliefRewardInfo.TodayMaxCount} </color><color=#FFFFFF>次)</color>";
            SoundComponent.Instance.PlayClip("Prefabs/Audio/getreward", 0.8f);
        }

    }
}
