/*
 * Shows the hero (BatteryInfo) Window_Battery and the hero seats send: its name and state. Close hides it.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) WinEnum.Win_HeroInfos, "Windows/UFlux/HeroInfos/Window_HeroInfos")]
    public class Window_HeroInfos : AWindow
    {
        [TransformPath("Name")]
        private Text heroName;
        [TransformPath("State")]
        private Text state;
        [TransformPath("BtnClose")]
        private Button btnClose;

        public Window_HeroInfos(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// Runs when UIManager.SendMessage passes a message with the ShowHeroInfos id. Its Data
        /// must be a BatteryInfo, or the cast in GetData throws.
        /// </summary>
        [UIMessage((int) WinMsg.ShowHeroInfos)]
        private void OnShowHeroInfos(UIMessageData msg)
        {
            var hero = msg.GetData<BatteryInfo>();
            heroName.text = hero.NickName;
            // Lock state is tested first: a locked hero shows the not-unlocked text even when
            // IsInBattle is set. Otherwise the text tells whether the hero is in battle.
            state.text = !hero.IsUnLock ? "未解锁" : hero.IsInBattle ? "已上阵" : "未上阵";
        }
    }
}
