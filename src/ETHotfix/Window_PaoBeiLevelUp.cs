/*
 * Shows a purchase offer window with two buttons. The close button just closes it. The buy button
 * finds the charge entry whose Id equals Level5000ChargeId, opens the pay window and sends that
 * entry to it.
 */
using BDFramework.ResourceMgr;
using ETHotfix;
using ETModel;
using UnityEngine;
using UnityEngine.UI;
using BDFramework;
using BDFramework.UFlux;
using BDFramework.UI;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under Win_PaoBeiLevelUp with its prefab path.
    /// </summary>
    [UI((int) WinEnum.Win_PaoBeiLevelUp,"Windows/UFlux/PaoBeiLevelUp/Window_PaoBeiLevelUp")]
    public class Window_PaoBeiLevelUp:AWindow
    {
        [TransformPath("BtnClose")]
        private Button BtnClose;

        [TransformPath("BuyButton")]
        private Button BuyButton;

        public Window_PaoBeiLevelUp(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();

            BtnClose.onClick.AddListener(()=> { Close();});

            BuyButton.onClick.AddListener(()=>
            {
                var data = ChargeComponent.Instance.GameChargeModel.data.Find((p) => { return p.Id == ChargeComponent.Instance.Level5000ChargeId; });
                // When no charge entry matches, the press does nothing.
                if (data == null)
                {
                    return;
                }
                
                // The pay window is shown before the ShowPayInfo message carrying the entry is
                // sent to it.
                UIManager.Inst.ShowWindow(WinEnum.Win_Pay); 
                UIMessageData msg = new UIMessageData(WinMsg.ShowPayInfo, data);
                UIManager.Inst.SendMessage(WinEnum.Win_Pay, msg);
            });
        }
    }
}
