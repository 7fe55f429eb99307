/*
 * The money-tree reward: shows the gold its shakes paid (the sum of ScoreList) and counts CountDown seconds
 * down, then closes; Close ends it early.
 */
using System.Collections;
using System.Linq;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) WinEnum.Win_YaoQianShu, "Windows/UFlux/YaoQianShu/Window_YaoQianShu")]
    public class Window_YaoQianShu : AWindow
    {
        [TransformPath("Score")]
        private Text score;
        [TransformPath("CountDown")]
        private Text countDown;
        [TransformPath("BtnClose")]
        private Button btnClose;

        /// <summary>
        /// Id of the running countdown coroutine; -1 means none is running.
        /// </summary>
        private int countDownId = -1;

        public Window_YaoQianShu(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            btnClose.onClick.AddListener(Close);
        }

        [UIMessage((int) WinMsg.YaoQianShu)]
        private void OnYaoQianShu(UIMessageData msg)
        {
            var reward = msg.GetData<Actor_YaoQianShuReward>();
            // For example, ScoreList {100, 50, 25} shows 175 after the prefix, and an empty list
            // shows 0.
            score.text = "金币+" + reward.ScoreList.Sum();
            // A reward that arrives mid-countdown stops the old coroutine first, so only one
            // coroutine drives the text and the close.
            if (countDownId >= 0) IEnumeratorTool.StopCoroutine(countDownId);
            countDownId = IEnumeratorTool.StartCoroutine(CountDown(reward.CountDown));
        }

        private IEnumerator CountDown(int seconds)
        {
            // With seconds 3 the text reads 3, 2, 1, a second apart, before Close. With 0 or less
            // the window closes without changing the text.
            for (int i = seconds; i > 0; i--)
            {
                countDown.text = i.ToString();
                yield return new WaitForSeconds(1);
            }
            // Reset before Close so that the next reward does not try to stop this finished
            // coroutine id.
            countDownId = -1;
            Close();
        }
    }
}
