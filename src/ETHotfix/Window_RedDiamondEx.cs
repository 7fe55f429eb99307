/*
 * Drives a red-packet picking window. The player picks one of three packets, and the request
 * carries a count of 10 or 1 depending on Toggle10. The reply reveals the chosen amount beside
 * random amounts on the other two packets. The fire-count text is refreshed both from server
 * progress replies and from a client message, and the displayed cap is 10000 plus 10000 per VIP
 * level. Open resets the packets and buttons and asks for progress, and the continue button simply
 * calls Open again.
 */
using System.Collections;
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.UFlux;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) BDFramework.UI.WinEnum.Win_RedPocketEx, "Windows/UFlux/RedPocketEx/Window_RedPocketEx")]
    public class Window_RedDiamondEx : AWindow
    {
        [TransformPath("BtnClose")]
        public Button BtnClose;

        [TransformPath("ContinueGet/NoContinue")]
        public Button BtnExitGet;

        [TransformPath("ContinueGet/Continue")]
        public Button BtnContinueGet;

        [TransformPath("FireCount")]
        public Text TotalFireCountText;

        [TransformPath("10Toggle")]
        public Toggle Toggle10;

        [TransformPath("VipMax")]
        private Text VipMaxText;

        /// <summary>
        /// Which packet (1 to 3) was clicked last; Open resets it to 0 so that no packet counts as
        /// chosen until the player clicks one.
        /// </summary>
        private int SelectIndex = 1;

        public Window_RedDiamondEx(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            BtnClose.onClick.AddListener(() =>
            {
                Close();
                NoviceComponent.Instance.ShowNoviceStep((int) NoviceStepType.RedPocketLevel10);
            });
            BtnExitGet.onClick.AddListener(() => { Close(); });
            BtnContinueGet.onClick.AddListener(() => { Open(); });

            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocketProgressEx>(Msg.RedPocketProgressEx, (o) =>
            {
                //刷新炮数
                TotalFireCountText.text = o.TotalFireCount + "炮";
            });
            for (int i = 1; i <= 3; i++)
            {
                // In C# a for-loop variable is shared by every iteration, so each lambda needs its
                // own copy; without it every button would record 4.
                int closureIndex = i;
                Transform.Find("RedPacketList/" + i).GetComponent<Button>().onClick.AddListener(() =>
                {
                    SelectIndex = closureIndex;
                    SessionComponent.Instance.Session.Send(new Actor_GetRedPocketEx()
                    {
                        RedPocketProgress = Toggle10.isOn ? 10 : 1
                    });
                });
            }

            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocketEx>(Msg.RedPocketRewardEx, OnGetRedPocketEx);
            DataListenerComponent.Instance.CustomDataListenerServer.AddListener(Msg.RedPocketProgressClient, (o) =>
            {
                // At or above the VIP cap the label is left unchanged; with VIP 3 the cap is 10000
                // + 3 * 10000 = 40000.
                if (RedPacketComponent.Instance.TotalFireCount >= 10000 + UserComponent.Instance.User.VIP * 10000)
                {
                    return;
                }

                TotalFireCountText.text = RedPacketComponent.Instance.TotalFireCount + "炮";
            });
            Toggle10.onValueChanged.AddListener((p) =>
            {
                if (p)
                {
                    if (UserComponent.Instance.User.VIP < (int) VIPOpenType.RedPocket)
                    {
                        FlyingComponent.Instance.ShowTips("该功能VIP3才可以开启哦~");
                        // Unchecking re-enters this handler with p false, which does nothing, so
                        // the reset does not loop.
                        Toggle10.isOn = false;
                        return;
                    }

                    // 2000 equals ten openings at the 200 per opening that OnGetRedPocketEx
                    // deducts.
                    if (RedPacketComponent.Instance.TotalFireCount < 2000)
                    {
                        FlyingComponent.Instance.ShowTips("满2000炮才可以勾选连续开启10次");
                        Toggle10.isOn = false;
                        return;
                    }
                }
            });
            
            // Registers packet 2 as the target of the RedPocketLevel9 novice step that Open shows.
            NoviceComponent.Instance.SetStepGameObjectAndAction((int)NoviceStepType.RedPocketLevel9, Transform.Find("RedPacketList/" + 2).gameObject,null);
        }

        private void OnGetRedPocketEx(Actor_GetRedPocketEx obj)
        {
            if (obj.Error != 0)
            {
                //提示出错了
                FlyingComponent.Instance.ShowTips(obj.Message);
                return;
            }

            // Deducts 200 per opening, so a reply for 10 openings takes 2000 from the local count.
            RedPacketComponent.Instance.TotalFireCount -= 200 * obj.RedPocketProgress;
            //不同的红包选择
            for (int i = 1; i <= 3; i++)
            {
                Transform.Find("RedPacketList/" + i + "/GetState").gameObject.SetActive(i == SelectIndex);
                Transform.Find("RedPacketList/" + i + "/UnGetState").gameObject.SetActive(i != SelectIndex);
                if (i == SelectIndex)
                {
                    Transform.Find("RedPacketList/" + i + "/GetState/Text").GetComponent<Text>().text =
                        obj.RedPocket.ToString();
                }
                else
                {
                    // Packets that were not chosen show the reward scaled by RandomNumber(50, 150)
                    // / 100 and truncated, so a reward of 1000 with a roll of 120 shows 1200.
                    Transform.Find("RedPacketList/" + i + "/UnGetState/Text").GetComponent<Text>().text =
                        ((int) (obj.RedPocket * ETModel.RandomHelper.RandomNumber(50, 150) / 100f)).ToString();
                }
            }

            // If at least 200 shots remain for another opening, the close button is swapped for
            // the continue/exit pair under BtnContinueGet's parent.
            if (RedPacketComponent.Instance.TotalFireCount >= 200)
            {
                BtnClose.gameObject.SetActive(false);
                BtnContinueGet.gameObject.transform.parent.gameObject.SetActive(true);
            }

            // Requests fresh progress so the RedPocketProgressEx listener rewrites the fire-count
            // text.
            SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgressEx());
            ItemGetComponent.Instance.ShowItemGet(ItemID.RedPocket,obj.RedPocket);
        }

        IEnumerator OnShowGetItem(int redPocket)
        {
            yield return new WaitForSeconds(1);
            ItemGetComponent.Instance.ShowItemGet(ItemID.RedPocket,redPocket);
        }

        /// <summary>
        /// Resets the view for a new pick: all packet states hidden, close button shown,
        /// continue/exit group hidden and no packet chosen.
        /// </summary>
        public override void Open()
        {
            base.Open();
            Actor_GetRedPocketProgressEx actor_ = new Actor_GetRedPocketProgressEx();
            SessionComponent.Instance.Session.Send(actor_);
            //检查红包条件：
            for (int i = 1; i <= 3; i++)
            {
                Transform.Find("RedPacketList/" + i + "/GetState").gameObject.SetActive(false);
                Transform.Find("RedPacketList/" + i + "/UnGetState").gameObject.SetActive(false);
            }

            BtnClose.gameObject.SetActive(true);
            BtnContinueGet.gameObject.transform.parent.gameObject.SetActive(false);
            SelectIndex = 0;

            NoviceComponent.Instance.ShowNoviceStep((int) NoviceStepType.RedPocketLevel9);
            VipMaxText.text =
                $"当前最大可积累 <color=#11C5F5><size=32>{10000 + UserComponent.Instance.User.VIP * 10000}炮</size></color>";
        }
    }
}
