/*
 * The help page the lobby's and the game's help buttons show: the rules text from its view; Close hides it.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) WinEnum.Win_Help, "Windows/UFlux/Help/Window_Help")]
    public class Window_Help : AWindow
    {
        [TransformPath("BtnClose")]
        private Button btnClose;

        public Window_Help(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            btnClose.onClick.AddListener(Close);
        }
    }
}
