/*
 * Shows three red-packet chests whose bars fill with the player's damage, along with the claim
 * flow and an auto-claim option. Open and each successful monster attack lead to ShowUIData, which
 * reads the Progress that the RedPocketProgress listener stores and rebuilds each chest's bar,
 * labels and claim button. A claim sends Actor_GetRedPocket, and the RedPocketReward reply opens
 * the OpenRedPocket panel. When no auto-claim flag is set, the panel waits for the player to press
 * its button; otherwise it shows the amount at once and hides itself after a countdown. Each
 * reward also requests progress again so the chests reflect the claim.
 */
using System;
using System.Collections;
using BDFramework.DataListener;
using BDFramework.UFlux;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) BDFramework.UI.WinEnum.Win_RedPocket, "Windows/UFlux/RedPocket/Window_RedPocket")]
    public class Window_RedPocket : AWindow
    {
        /// <summary>
        /// The latest reward reply, read to fill the panel's amount texts and the tip.
        /// </summary>
        private Actor_GetRedPocket UserRedPocketReward;

        /// <summary>
        /// 按钮：
        /// </summary>
        [TransformPath("BtnClose")]
        public Button BtnClose;

        /// <summary>
        /// 红包宝箱内容：
        /// </summary>
        [TransformPath("RedPocketProgressBar")]
        public Transform RedPocketProgressBar;

        /// <summary>
        /// 进度条
        /// </summary>
        [TransformPath("Btn3")]
        public Transform Progress3;

        [TransformPath("Btn2")]
        public Transform Progress2;

        [TransformPath("Btn1")]
        public Transform Progress1;

        /// <summary>
        /// 自动领取框
        /// </summary>
        [TransformPath("AutoReceiver1")]
        public Toggle AutoReceiver1;

        [TransformPath("AutoReceiver2")]
        public Toggle AutoReceiver2;

        [TransformPath("AutoReceiver3")]
        public Toggle AutoReceiver3;

        [TransformPath("OpenRedPocket")]
        public Transform OpenRedPocket;
        
        [TransformPath("OpenRedPocket/Button")]
        public Button OpenRedPacketBtn;
        

        /// <summary>
        /// Countdown seconds for closeUI; because this is a field, every start of closeUI resets it
        /// to 3.
        /// </summary>
        int time = 3;

        public Window_RedPocket(string path) : base(path)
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
            // A background click on the reward panel works in two steps: the first reveals the
            // hidden reward image, and the second hides the panel, requests progress and closes
            // the window.
            OpenRedPocket.Find("BG").GetComponent<Button>().onClick.AddListener(() =>
            {
                if (OpenRedPocket.Find("RewardImage").gameObject.activeSelf)
                {
                    OpenRedPocket.gameObject.SetActive(false);
                    SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgress());
                    Close();
                }
                else
                {
                    OpenRedPocket.Find("RewardImage").gameObject.SetActive(true);
                }
            });
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocketProgress>(Msg.RedPocketProgress, (p) =>
            {
                RedPacketComponent.Instance.Progress = p;
                ShowUIData();
            });
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocket>(Msg.RedPocketReward, (p) =>
            {
                //打开红包
                UserRedPocketReward = p;
                OpenRedPocket.gameObject.SetActive(true);
                OpenRedPocket.Find("RewardImage/Text").GetComponent<Text>().text = UserRedPocketReward.RedPocket.ToString();
                // The amount is divided by 10000 for its money value, so 25000 shows as =2.5.
                OpenRedPocket.Find("RewardImage/RedText").GetComponent<Text>().text = "=" + (UserRedPocketReward.RedPocket / 10000f) + "元";
                SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgress());
                // With no auto-claim flag set, the player must press the panel's button, whose
                // handler reveals the reward and starts closeUI.
                if (!RedPacketComponent.Instance.IsAutoGet1 && !RedPacketComponent.Instance.IsAutoGet2 && !RedPacketComponent.Instance.IsAutoGet3)
                {
                    OpenRedPocket.Find("Button").gameObject.SetActive(true);
                    OpenRedPocket.Find("RewardImage").gameObject.SetActive(false);
                    return;
                }

                OpenRedPocket.Find("Button").gameObject.SetActive(false);
                OpenRedPocket.Find("RewardImage").gameObject.SetActive(true);
                FlyingComponent.Instance.ShowTips(
                    $"成功领取{UserRedPocketReward.RedPocket}红钻(={UserRedPocketReward.RedPocket / 10000f}元)");
                IEnumeratorTool.StartCoroutine(closeUI());
            });

            // These are set before the AutoReceiver3 listener is added, so the reset does not run
            // its VIP check.
            AutoReceiver1.isOn = false;
            AutoReceiver2.isOn = false;
            AutoReceiver3.isOn = false;

            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_AttackMonster>(Msg.AttackMonster, (o) =>
            {
                //炮台开火
                if (o.Error == 0)
                {
                    ShowUIData();
                }
            });

            OpenRedPacketBtn.onClick.AddListener(() =>
            {
                OpenRedPocket.Find("RewardImage").gameObject.SetActive(true);
                IEnumeratorTool.StartCoroutine(closeUI());
            });
            
            // Enabling option 3 needs at least the VIP level of VIPOpenType.RedPocket, and on
            // success it clears flags 1 and 2 so that only one auto-claim flag stays set.
            AutoReceiver3.onValueChanged.AddListener((p) =>
            {
                if (p)
                {
                    if (UserComponent.Instance.User.VIP < (int) VIPOpenType.RedPocket)
                    {
                        FlyingComponent.Instance.ShowTips("VIP3开启该功能哦！");
                        RedPacketComponent.Instance.IsAutoGet3 = false;
                        // Re-syncs all three toggles to the stored flags; turning AutoReceiver3
                        // off here re-enters the handler with p false, which only clears
                        // IsAutoGet3 again.
                        AutoReceiver1.isOn = RedPacketComponent.Instance.IsAutoGet1;
                        AutoReceiver2.isOn = RedPacketComponent.Instance.IsAutoGet2;
                        AutoReceiver3.isOn = RedPacketComponent.Instance.IsAutoGet3;
                        return;
                    }
                    RedPacketComponent.Instance.IsAutoGet3 = p;
                    RedPacketComponent.Instance.IsAutoGet1 = false;
                    RedPacketComponent.Instance.IsAutoGet2 = false;
                }
                else
                {
                    RedPacketComponent.Instance.IsAutoGet3 = false;
                }
            });
        }

        /// <summary>
        /// Starting from 3, the loop checks 3, 2, 1 and 0 and waits one second after each, so the
        /// panel hides about three seconds after start and the coroutine ends one second later.
        /// </summary>
        IEnumerator closeUI()
        {
            time = 3;
            while (time >= 0)
            {
                if (time == 0)
                {
                    OpenRedPocket.Find("RewardImage").gameObject.SetActive(false);
                    OpenRedPocket.gameObject.SetActive(false);
                }

                time--;
                yield return new WaitForSeconds(1);
            }
        }

        /// <summary>
        /// For chest i from 1 to 3, scene objects are found by i, while the config entry and the
        /// claim check use i - 1.
        /// </summary>
        void ShowUIData()
        {
            //刷新红包宝箱状态：

            var data = RedPacketComponent.Instance.Progress;
            for (int i = 1; i <= 3; i++)
            {
                Scrollbar scrollbar = RedPocketProgressBar.Find($"Scrollbar{i}").GetComponent<Scrollbar>();
                GameObject lockGo = RedPocketProgressBar.Find(i + "/unlock").gameObject;
                GameObject lingqu = Transform.Find("Btn" + i + "/BtnUnlock").gameObject;
                Text priceText = Transform.Find("Btn" + i + "/Price").GetComponent<Text>();
                Text stateText = Transform.Find("Btn" + i + "/State").GetComponent<Text>();
                Text progressText = Transform.Find("Btn" + i + "/ProgressState").GetComponent<Text>();

                // Rewards are shown in units of 10000, so 15000 and 50000 display as 1.5万-5万.
                priceText.text =
                    $"{data.RedPocketConfig[i - 1].RedDiamondRewards[0] / 10000f}万-" +
                    $"{data.RedPocketConfig[i - 1].RedDiamondRewards[1] / 10000f}万";
                //当前索引的宝箱可领取
                if (RedPacketComponent.Instance.IsIndexRedPacketCanGet(i - 1))
                {
                    // A claimable chest shows a full bar, the unlock button and its looping
                    // "daiji" Spine animation; ?. skips the animation when no AnimationState
                    // exists.
                    scrollbar.size = 1;
                    lockGo.SetActive(true);
                    lingqu.SetActive(true);
                    lingqu.GetComponent<SkeletonGraphic>().AnimationState?.SetAnimation(0, "daiji", true);
                    stateText.text = "可开启";
                    progressText.text = $"<color=#FFEF77>点击上方按钮领取奖励</color>";
                }
                else
                {
                    //宝箱进度
                    scrollbar.size =
                        (float) data.UserHarm / data.RedPocketConfig[i - 1].RedPocketCodition;
                    // The bar size set just above is UserHarm divided by this chest's
                    // RedPocketCodition, so 300 of 1000 gives 0.3.
                    lockGo.SetActive(false);
                    lingqu.SetActive(false);
                    stateText.text = "未达成";
                    progressText.text =
                        $"再点杀<color=#87E162>{RedPacketComponent.Instance.GetNeedAttackCount(i - 1)}</color>下可领取";
                }

                // This refresh runs on every progress reply and every attack, so old listeners are
                // removed first; otherwise one click would send several claim requests.
                lingqu.GetComponent<Button>().onClick.RemoveAllListeners();
                // Copied for the lambda so that the request carries 1, 2 or 3 rather than the
                // loop's final value.
                int currentIndex = i;
                lingqu.GetComponent<Button>().onClick.AddListener(() =>
                {
                    //领取红包：
                    SessionComponent.Instance.Session.Send(new Actor_GetRedPocket()
                    {
                        RedPocketProgress = currentIndex
                    });
                });
            }
        }

        /// <summary>
        /// Only requests progress; the chests are drawn when the RedPocketProgress reply arrives.
        /// </summary>
        public override void Open()
        {
            base.Open();
            Actor_GetRedPocketProgress actor_ = new Actor_GetRedPocketProgress();
            //刷新宝箱状态
            SessionComponent.Instance.Session.Send(actor_);
            NoviceComponent.Instance.ShowNoviceStep((int) NoviceStepType.RedPocketLevel9);
        }
    }
}
