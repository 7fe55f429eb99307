/*
 * Collects a name and a number and submits them to the server for real-name verification. The
 * submit button sends the current input values once per attempt, and the isSubmit flag blocks
 * repeat clicks until a reply arrives. The reply handler is registered once in Init. It either
 * marks the user verified and closes the window, or shows an error, clears both inputs and allows
 * another try.
 */
using BDFramework.DataListener;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using UnityEngine;
using UnityEngine.UI;

namespace MeldaVex.UI
{
    [UIAttribute((int)WinEnum.Win_RealName, "Windows/UFlux/RealName/Window_RealName")]
    public class Window_RealName : AWindow
    {
        [TransformPath("closeBtn")] private Button closeBtn;

        [TransformPath("submitBtn")] private Button submitBtn;
        
        [TransformPath("nameInput")]
        private InputField nameInpput;
        
        [TransformPath("numberInput")] 
        private InputField numberInput;
        
        /// <summary>
        /// True while a request is in flight. It is reset when a failed reply arrives and on every
        /// Open.
        /// </summary>
        bool isSubmit = false;

 
        public Window_RealName(string path) : base(path)
        {
        }
        public Window_RealName(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            
            closeBtn.onClick.AddListener(() =>
            {
                Close();
            });
            submitBtn.onClick.AddListener(() =>
            {
                if (isSubmit)
                {
                    return;
                }
                isSubmit = true;
                SubmitOnClick();

            });

            
            
            // Registered in Init, so this handler stays attached for the window's lifetime and
            // runs for every SetRealName reply.
            DataListenerTools.AddListener<Actor_SetRealName_NTT>(DataListenerComponent.Instance.ProtoDataListenerServer,
                Msg.SetRealName, async p =>
                {
                    // An Error value of 0 is treated as success, and anything else as failure.
                    if (p.Error == 0)
                    {
                        FlyingComponent.Instance.ShowTips("您已完成实名认证！");
                        UserComponent.Instance.User.IsRealName = true;
                        
                        //关闭设置界面实名认证
                        UIManager.Inst.SendMessage(WinEnum.Win_Setting, new UIMessageData(WinMsg.CloseRealName, "0"));
                        Close();

                    }
                    else
                    {
                        FlyingComponent.Instance.ShowTips("实名认证失败，请输入正确信息！");
                        isSubmit = false;
                        nameInpput.text = "";
                        numberInput.text = "";
                    }
                });

        }

        public override void Open()
        {
            base.Open();
            // Each open starts with empty fields and a fresh submit state.
            nameInpput.text = "";
            numberInput.text = "";
            isSubmit = false;
        }


        void SubmitOnClick()
        {
            string name = nameInpput.text;
            string number = numberInput.text;
      
            
          
            Actor_SetRealName_NTT req = new Actor_SetRealName_NTT();
            req.Name = name;
            req.Number = number;
            
            SessionComponent.Instance.Session.Send(req);
            
        }

    }
}
