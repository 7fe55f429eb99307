/*
 * Window for a single purchase offer. The buy button looks up the charge whose id equals
 * ChargeComponent's Newer1YuanChargeId and hands that charge to the pay window.
 */
using BDFramework;

using BDFramework.UI;
using BDFramework.UFlux;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UIAttribute((int)WinEnum.Win_YiYuanLiBao, "Windows/UFlux/YiYuanLiBao/Window_YiYuanLiBao")]
    public class Window_YiYuanLiBao:AWindow
    {
        #region 构造方法

        public Window_YiYuanLiBao(string path):base(path)
        {
        }

        #endregion
        
        #region 字段属性

         [TransformPath("BtnClose")]
        private Button BtnClose;
        [TransformPath("BuyButton")]
        private Button BuyButton;
        

        #endregion

        #region 方法

        public override void Init()
        {
            base.Init();
            
            BtnClose.onClick.AddListener(() =>
            {
                Close();
            });
            
            BuyButton.onClick.AddListener(() =>
            {
                // If no charge entry matches, the click does nothing. Otherwise the pay window is
                // opened first and then sent the ShowPayInfo message carrying that charge.
                ChargeModel.Charge p = ChargeComponent.Instance.GameChargeModel.data.Find(charge => charge.Id == ChargeComponent.Instance.Newer1YuanChargeId);
                if (p == null)
                {
                    return;
                }
                
                UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Center);
                UIManager.Inst.SendMessage(WinEnum.Win_Pay, new UIMessageData(WinMsg.ShowPayInfo, p));
            });
        }

        #endregion
    }
}
