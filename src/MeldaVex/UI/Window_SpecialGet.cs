/*
 * Plays a short reward animation for an amount passed by message, then closes itself. The handler
 * hides the amount text and image and starts the Spine animation once. A coroutine then reveals
 * the text and image after 0.55 seconds and closes the window two seconds later, about 2.55
 * seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using BDFramework;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using WaitForSeconds = UnityEngine.WaitForSeconds;

namespace MeldaVex.UI
{
    [UIAttribute((int)WinEnum.Win_SpecialGet, "Windows/UFlux/SpecialGet/Window_SpecialGet")]
    public class Window_SpecialGet : AWindow
    {
        public Window_SpecialGet(string path) : base(path)
        {
        }
        public Window_SpecialGet(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
        }
        

        [UIMessage((int) WinMsg.SpecialGet)]
        void SpecialGetMessage(UIMessageData msg)
        {
            string data = msg.GetData<string>();
            if (string.IsNullOrEmpty(data))
            {
                Close();
                return;
            }

            int num = 0;
            // TryParse leaves num at 0 on non-numeric text, so both bad and zero amounts close the
            // window at once.
            int.TryParse(data, out num);
            if (num == 0)
            {
                Close();
                return;
            }
            
            var num_Text = Transform.Find("GetSpecialGold/Text").GetComponent<Text>();
            if (num_Text != null)
            {
                num_Text.gameObject.SetActive(false);
                // The text is filled while hidden, so it already shows the right amount when the
                // coroutine reveals it.
                num_Text.text = num.ToString();
            }
            
            Transform.Find("GetSpecialGold/Image").gameObject.SetActive(false);
            SkeletonGraphic num_Spine = Transform.Find("GetSpecialGold/Animation").GetComponent<SkeletonGraphic>();
            if (num_Spine != null && num_Spine.AnimationState != null)
            {
                // Plays on track 0 without looping, so the animation runs once.
                num_Spine.AnimationState.SetAnimation(0,"animation",false);
            }
            IEnumeratorTool.StartCoroutine(OnCloseSpecialGet());
            
        }


        private IEnumerator OnCloseSpecialGet()
        { 
            yield return new WaitForSeconds(0.55f);
            Transform.Find("GetSpecialGold/Image").gameObject.SetActive(true);
            Transform.Find("GetSpecialGold/Text").gameObject.SetActive(true);
            yield return new WaitForSeconds(2f);
            Close();
        }




    }
}
