/*
 * Shows the sign-in window, whose only wired control is a close button.
 */
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.UI;
using Game;

namespace ETHotfix
{
    [UIAttribute((int) WinEnum.Win_SignIn, "Windows/UFlux/SignIn/Window_SignIn")]
    public class Window_SignIn : AWindow
    {
        /// <summary>
        /// Bound from the "Top/btnClose" child path.
        /// </summary>
        [TransformPath("Top/btnClose")]
        private Button btnClose;
        
        public Window_SignIn(string path) : base(path)
        {
          
        }
        
        public override void Init()
        {
            base.Init();
           
            Debug.Log("Test--->>>SignIn");
            // Listener is added in Init, so it is attached once per window instance.
            btnClose.onClick.AddListener(OnBtnClose);
        }

        private void OnBtnClose()
        {
            Close();
        }

    }
}
