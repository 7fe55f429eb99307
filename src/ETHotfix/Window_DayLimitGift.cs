/*
 * Shows a daily limited gift pack chosen by the player's VIP level, fills its item counts, gold
 * and price from the matching charge record, and sends the buy button to the payment window. Init
 * wires both buttons and starts a coroutine that counts down to local midnight once a second. Open
 * picks the charge id and stores it in ShowChargeId, which the buy handler later looks up again.
 * The first close press, while DayLimitShowCount is zero, opens the popout window instead of
 * closing this one.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int)WinEnum.Win_DayLimitGift, "Windows/UFlux/DayLimitGift/Window_DayLimitGift")]
    public class Window_DayLimitGift : AWindow
    {
        [TransformPath("BtnClose")]
        private Button BtnClose;

        [TransformPath("BuyButton")]
        private Button BuyButton;

        [TransformPath("Items/1/Value")]
        private Text GoldText;

        /// <summary>
        /// The child paths 101, 102 and 103 match the item ids checked in Open.
        /// </summary>
        [TransformPath("Items/101/Value")]
        private Text KuangBaoText;

        [TransformPath("Items/102/Value")]
        private Text BingDongText;

        [TransformPath("Items/103/Value")]
        private Text QiSheText;

        [TransformPath("BuyButton/Text")]
        private Text BuyButtonText;

        [TransformPath("Time")]
        private Text TimeText;

        /// <summary>
        /// Set in Open and read by the buy handler, so it stays zero until Open has run.
        /// </summary>
        private int ShowChargeId;

        /// <summary>
        /// Seconds left until the next local midnight.
        /// </summary>
        private int TimeCount;
        public Window_DayLimitGift(string path) : base(path) { }

        public override void Init()
        {
            base.Init();

            BtnClose.onClick.AddListener(() => 
            {
                // Incrementing the count here means only the first press takes this branch, and
                // later presses close the window.
                if (ChargeComponent.Instance.DayLimitShowCount == 0)
                {
                    // The popup queue is emptied before Win_Popout is shown.
                    NoviceComponent.Instance.FirPoputUpQueue.Clear();
                    ChargeComponent.Instance.DayLimitShowCount++;
                    //查看是否有窗口
                    UIManager.Inst.ShowWindow(WinEnum.Win_Popout, isTransition: true, uiLayer: UILayer.Top);
                    //隐藏每日限时礼包按钮
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, new UIMessageData(WinMsg.CloseDayLimitGift, "1"));
                }
                else
                {
                    this.Close();  
                }
            });

            BuyButton.onClick.AddListener(() =>
            {
                // The record is looked up again by id, so if it is missing the button does
                // nothing.
                var ChargeModel = ChargeComponent.Instance.GameChargeModel.data.Find(p => p.Id == ShowChargeId);
                if (ChargeModel == null)
                {
                    return;
                }
                UIManager.Inst.ShowWindow(WinEnum.Win_Pay, isTransition: true, uiLayer: UILayer.Center);
                UIMessageData data = new UIMessageData(WinMsg.ShowPayInfo, ChargeModel);
                UIManager.Inst.SendMessage(WinEnum.Win_Pay, data);
            });

            // At 22:30:00 the next day's midnight is 5400 seconds away.
            TimeCount =(int)(DateTime.Now.AddDays(1).Date-System.DateTime.Now).TotalSeconds;
            IEnumeratorTool.StartCoroutine(OnTimeShow());
        }

        private IEnumerator OnTimeShow()
        {
            while (true)
            {
                TimeCount = (int)(DateTime.Now.AddDays(1).Date - System.DateTime.Now).TotalSeconds;
                // For example, 5400 seconds shows as 1时30分0秒: 5400/3600 is 1, 1800/60 is 30 and
                // the remainder is 0.
                TimeText.text = string.Format("{0}时{1}分{2}秒", TimeCount / 3600, TimeCount % 3600 / 60, TimeCount % 3600 % 60);
                yield return new WaitForSeconds(1);
            }
        }

        public override void Open()
        {
            base.Open();


            int playerVipLevel = ChargeComponent.Instance.GetRoleVipLevel();
            // Index 0 is the default for any VIP level outside 1 to 9, including 0. Levels 8 and 9
            // both use index 7, so the list needs at least eight entries.
            int chargeId= ChargeComponent.Instance.DayLimitGiftChargeIds[0];
            switch (playerVipLevel)
            {
                case 1:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[0];
                    break;
                case 2:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[1];
                    break;
                case 3:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[2];
                    break;
                case 4:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[3];
                    break;
                case 5:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[4];
                    break;
                case 6:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[5];
                    break;
                case 7:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[6];
                    break;
                case 8:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[7];
                    break;
                case 9:
                    chargeId = ChargeComponent.Instance.DayLimitGiftChargeIds[7];
                    break;
                    
            }
            ShowChargeId = chargeId;
            // If there is no record for the chosen id, the window closes right away.
            var ChargeModel = ChargeComponent.Instance.GameChargeModel.data.Find(p => p.Id == ShowChargeId);
            if (ChargeModel == null)
            {
                Close();
                return;
            }
            // expand is a JSON list of [itemId, count] pairs. Entries that are not pairs, or that
            // have other ids, are skipped, and a text whose id is absent keeps its previous value.
            List<List<int>> itemdata = LitJson.JsonMapper.ToObject<List<List<int>>>(ChargeModel.expand);
            foreach (var item in itemdata)
            {
                if (item.Count==2)
                {
                    if (item[0]==101)
                    {
                        KuangBaoText.text = "狂暴卡x" + item[1].ToString();
                    }
                    if (item[0] == 102)
                    {
                        BingDongText.text = "冰冻卡x" + item[1].ToString();
                    }
                    if (item[0] == 103)
                    {
                        QiSheText.text = "齐射卡x" + item[1].ToString();
                    }
                }
            }
            GoldText.text = "金币x" + ChargeModel.gold.ToString();
            // The price's string form must parse as an integer for int.Parse to succeed.
            BuyButtonText.text = int.Parse(ChargeModel.price.ToString()).ToString() + "元 限时抢购";
        }

    }
}
