/*
 * Shows a reusable confirmation popup whose content and button actions are set by whichever UI
 * message arrives. Each handler first picks one of two panels: the Popout panel with ON and OFF
 * buttons for yes/no questions, or the Message panel with a single ON button for plain notices.
 * The same buttons serve every message, so handlers clear their listeners before adding new ones,
 * which keeps an earlier message's action from firing. Confirm actions either send a server
 * request or message another window, and then close this one.
 */
using BDFramework;
using BDFramework.Core.Tools;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using BDFramework.UI;
using DG.Tweening;
using ETHotfix;
using UnityEngine;
using UnityEngine.UI;


namespace MeldaVex.UI
{
    [UIAttribute((int)WinEnum.Win_Popout, "Windows/UFlux/Popout/Window_Popout")]
    public class Window_Popout : AWindow
    {
        /// <summary>
        /// Root of the yes/no panel that holds OFFButton, ONButton and MessageText; handlers switch
        /// it on or off against MessageTrans.
        /// </summary>
        [TransformPath("Popout")]
        Transform QuestionTrans;

        /// <summary>
        /// Root of the notice panel. Its own button and text are found with Find each time they are
        /// used rather than kept in fields.
        /// </summary>
        [TransformPath("Message")]
        Transform MessageTrans;

        [TransformPath("Popout/OFF/OFFButton")]
        private Button OFFButton;
        
        [TransformPath("Popout/ON/ONButton")]
        private Button ONButton;

        /// <summary>
        /// Text of the yes/no panel. It is separate from the notice panel's text at
        /// Message/MessageText, which the notice handlers write.
        /// </summary>
        [TransformPath("Popout/Message/MessageText")]
        private Text MessageText;


        public Window_Popout(string path) : base(path)
        {
        }
        public Window_Popout(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            // Default close action. Every handler that shows the yes/no panel replaces it with its
            // own.
            OFFButton.onClick.AddListener(() =>
            {
                Close();
            });
        }

        public override void Open()
        {
            base.Open();
            // CustomMessage switches the notice text to left alignment, so it is set back to
            // centered here for the other notice messages.
            Transform messageText = MessageTrans.Find("Message/MessageText");
            messageText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
        }

        /// <summary>
        /// 提示召唤BOSS
        /// </summary>
        /// <param name="msg"></param>
        [UIMessage((int) WinMsg.GameBossHelp)]
        void GameBossHelpMessage(UIMessageData msg)
        {
            QuestionTrans.gameObject.SetActive(true);
            MessageTrans.gameObject.SetActive(false);
            if (msg == null)
            {
                Close();
                return;
            }

            var bossidStr = msg.GetData<string>();
            if (bossidStr == null)
            {
                Close();
                return;
            }

            // The payload must be a decimal integer string, because int.Parse throws on anything
            // else.
            int bossid = int.Parse(bossidStr);
            
            // Listeners are cleared first because every question message reuses these buttons.
            // Without this, actions from earlier messages would also run on click.
            OFFButton.onClick.RemoveAllListeners();
            OFFButton.onClick.AddListener(() =>
            {
                Close();
            });
            
           
            ONButton.onClick.RemoveAllListeners();
            ONButton.onClick.AddListener(() =>
            {
 
                // The lambda captures bossid, so the request carries this message's id even if the
                // button is clicked later.
                SessionComponent.Instance.Session.Send(new Actor_GameBossHelp()
                {
                    BossHelpId = bossid,
                });
                Close();
            });
            
            
            // If there is no equipped cannon info, the text is left as it was before.
            var equipCannon = MapHelper.GetEquipedCannonMultipleInfo();
            if (equipCannon != null)
            {
                
                int cashed = 0;
                string bossName = "";
                // Any id other than 1, 2 or 3 leaves the cost at 0 and the name empty.
                if (bossid == 1)
                {
                    cashed = 20;
                    bossName = "深渊无面";
                }
                if (bossid == 2)
                {
                    cashed = 100;
                    bossName = "太空漩涡";
                }
                if (bossid == 3)
                {
                    cashed = 300;
                    bossName = "机械恐惧";
                }
            
                // The cost scales with cannon level. For example, boss 2 at level 5 shows 100 × 5
                // = 500 gold.
                MessageText.text = $"是否消耗<color=#C92E14>{(cashed * equipCannon.Level).ToString()}金币</color>召唤<color=#C92E14>{bossName}</color>前来相助\n可随机获得消耗金币80%~120%的奖励";
            }
        }

        [UIMessage((int) WinMsg.ExchangeMessage)]
        void ExchangeMessage(UIMessageData msg)
        {
            QuestionTrans.gameObject.SetActive(true);
            MessageTrans.gameObject.SetActive(false);
            if (msg == null)
            {
                Close();
                return;
            }

            var exchangeInfo = msg.GetData<ExchangeInfo>();
            if (exchangeInfo == null)
            {
                Close();
                return;
            }
            
            OFFButton.onClick.RemoveAllListeners();
            OFFButton.onClick.AddListener(() =>
            {
                Close();
            });
            
            
            ONButton.onClick.RemoveAllListeners();
            ONButton.onClick.AddListener(() =>
            {
                //显示兑换界面
                var d = new UIMessageData(WinMsg.ExchangeFirstRedPacket, exchangeInfo.ExchangeId.ToString());
                // The exchange id is passed as a string in the message sent to the exchange
                // window.
                UIManager.Inst.SendMessage(WinEnum.Win_Exchange, d);
                Close();
            });
            // Amounts above 10000 are shown in units of ten thousand with the suffix. For example,
            // 25000 becomes 2.5, while exactly 10000 stays as plain digits.
            string num = exchangeInfo.Num.ToString();
            if (exchangeInfo.Num > 10000)
            {
                num = $"{(exchangeInfo.Num / 10000.0f).ToString()}万";
            }
            
            MessageText.text = $"是否消费<color=#C92E14>{num}钻石</color>兑换<color=#C92E14>{exchangeInfo.ExchangeName}</color>？";
        }


        [UIMessage((int) WinMsg.ItemInfoMessage)]
        void ItemInfoMessage(UIMessageData msg)
        {
            if (msg == null)
            {
                Close();
                return;
            }

            var dataStr = msg.GetData<string>();
            if (string.IsNullOrEmpty(dataStr))
            {
                Close();
                return;
            }
            
            QuestionTrans.gameObject.SetActive(false);
            MessageTrans.gameObject.SetActive(true);
            
            
            // The notice panel's own ON button only closes this window.
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.RemoveAllListeners();
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.AddListener(() =>
            {      
                Close();
            });

            var str = "";
            int id = 0;
            // A failed parse leaves id at 0, which falls through to the default text.
            int.TryParse(dataStr, out id);
            
            // Only ids 101, 102, 103 and 3 have descriptions. Any other id shows the default
            // placeholder text.
            switch (id)
            {
                case 101:
                    str = "狂暴卡\n使用后极大得提升攻击速度，快速击杀怪物\n<color=#C92E14>击杀BOSS</color>和<color=#C92E14>参与游戏活动</color>可获得";
                    break;
                case 102:
                    str = "冰冻卡\n使用后延缓某些怪物逃跑的时间\n<color=#C92E14>击杀BOSS</color>和<color=#C92E14>参与游戏活动</color>可获得";
                    break;
                case 103:
                    str = "齐射卡\n持续时间内多炮齐发射！\n<color=#C92E14>击杀BOSS</color>和<color=#C92E14>参与游戏活动</color>可获得";
                    break;
                case 3:
                    str = "圣剑\n使用后会获得大量的金币(随机)\n<color=#C92E14>击杀BOSS</color>可获得";
                    break;
                default:
                    str = "缺少配置，请修改Window_Popout.cs";
                    break;
            }
           
            
            
            MessageTrans.Find("Message/MessageText").GetComponent<Text>().text = str;
        }


        [UIMessage((int) WinMsg.CunQianBox)]
        void CunQianBoxMessage(UIMessageData msg)
        {          
            
            QuestionTrans.gameObject.SetActive(true);
            MessageTrans.gameObject.SetActive(false);
            if (msg == null)
            {
                Close();
                return;
            }

            var info = msg.GetData<Actor_GetUserCunQianBoxInfo>();
            if (info == null)
            {
                Close();
                return;
            }
            
            OFFButton.onClick.RemoveAllListeners();
            OFFButton.onClick.AddListener(() =>
            {
                Close();
            });

            // The charge is looked up once here. The ON action captures it and passes it to the
            // pay window.
            ChargeModel.Charge goodinfo = ChargeComponent.Instance.GetChargeByGoodId(info.GoodId);

            ONButton.onClick.RemoveAllListeners();
            ONButton.onClick.AddListener(() =>
            {
                // The pay window is opened on the top layer before it is sent ShowPayInfo.
                UIManager.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
                var d = new UIMessageData(WinMsg.ShowPayInfo, goodinfo);
                UIManager.Inst.SendMessage(WinEnum.Win_Pay, d);
                Close();
            });

            // When the box is full, the offer is exactly LimitGold.
            if (info.Gold >= info.LimitGold)
            {
                MessageText.text =$"存钱罐已满，\n是否花费<color=#C92E14>{goodinfo.price}元</color>砸开存钱罐\n领取<color=#C92E14>{info.LimitGold}</color>金币？";
            }
            else
            {
                // Otherwise the offer is the larger of the saved gold and price × 10000. For
                // example, price 6 with 30000 saved gives max(30000, 60000) = 60000.
                double num = (info.Gold > goodinfo.price * 10000) ? info.Gold : goodinfo.price * 10000;
                MessageText.text =$"存钱罐还未存满，\n是否花费<color=#C92E14>{goodinfo.price}元</color>砸开存钱罐\n领取<color=#C92E14>{num}</color>金币？";
            }
            
        }
        

        [UIMessage((int) WinMsg.OffLineInfo)]
        void OffLineMessage(UIMessageData msg)
        {
            Debug.Log("收到掉线提示信息");
            
            QuestionTrans.gameObject.SetActive(false);
            MessageTrans.gameObject.SetActive(true);
            string message = "<color=#C92E14>与服务器断开链接, 请重新登陆</color>";
            
            
            // Confirming closes the popup and sends the main screen layer to the login screen.
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.RemoveAllListeners();
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.AddListener(async () =>
            {
                Close();
                
                ScreenViewManager.Inst.MainLayer.BeginNavTo(Game.ScreenViewEnum.Login);
            });
            MessageTrans.Find("Message/MessageText").GetComponent<Text>().text = message;
            // Records on the user component that the connection was lost.
            UserComponent.Instance.IsDropOnline = true;
           
        }


        [UIMessage((int) WinMsg.CustomMessage)]
        void CustomMessage(UIMessageData msg)
        {         
            
            
            QuestionTrans.gameObject.SetActive(false);
            MessageTrans.gameObject.SetActive(true);
            if (msg == null)
            {
                Close();
                return;
            }
            string data = msg.GetData<string>();
    
            MessageTrans.Find("Message/MessageText").GetComponent<Text>().text = data;
            // The text stays left-aligned until the next Open sets it back to centered.
            MessageTrans.Find("Message/MessageText").GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.RemoveAllListeners();
            MessageTrans.Find("ON/ONButton").GetComponent<Button>().onClick.AddListener(() =>
            {
                Close();
            });
        }


        [UIMessage((int) WinMsg.QuickExchangeGold)]
        void OnQuickExchangeGold(UIMessageData msg)
        {
            QuestionTrans.gameObject.SetActive(true);
            MessageTrans.gameObject.SetActive(false);
            
            var id = msg.GetData<string>();
            if (string.IsNullOrEmpty(id))
            {
                this.Close();
                return;
            }

            int exchangeidInt = int.Parse(id);

            // The id string is looked up through ExchangeComponent, which supplies the red diamond
            // price and the gold amount.
            var info = ExchangeComponent.Instance.GetExchangeInfoById(exchangeidInt);
            if (info == null)
            {
                Close();
                return;
            }


            ONButton.onClick.RemoveAllListeners();
            ONButton.onClick.AddListener(() =>
            {
                // Buys exactly one unit of this exchange.
                SessionComponent.Instance.Session.Send(new Actor_ExchangeItem()
                {
                    ExchangeId = exchangeidInt,
                    ExchangeNum = 1
                });
                Close();
            });

            // Shows the user's current red diamond balance next to the price and the gold gained.
            MessageText.text =
                $"<size=40>你当前拥有<color=purple>{UserComponent.Instance.User.RedDiamond.ToString()}</color>红钻\n是否使用<color=purple>{info.Num.ToString()}</color>红钻\n兑换<color=purple>{info.ItemInfo.Num.ToString()}</color>金币继续游戏？</size>";
            
            // Declining opens the discount store on the center layer rather than only closing.
            OFFButton.onClick.RemoveAllListeners();
            OFFButton.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_DiscountStore, true, UILayer.Center);
                Close();
            });
        }
        
        /// <summary>
        /// 每天限时礼包 关闭确认
        /// </summary>
        /// <param name="msg"></param>
        [UIMessage((int) WinMsg.CloseDayLimitGift)]
        void OnCloseDayLimitGift(UIMessageData msg)
        {
            QuestionTrans.gameObject.SetActive(true);
            MessageTrans.gameObject.SetActive(false);
            
            
            // Confirming closes the daily limited gift window as well as this popup. Declining
            // only closes this popup.
            ONButton.onClick.RemoveAllListeners();
            ONButton.onClick.AddListener(() =>
            {
                UIManager.Inst.CloseWindow(WinEnum.Win_DayLimitGift, true);
                Close();
            });

            MessageText.text = "该礼包为限时出现礼包，关闭后无法再次返回\n确认关闭限时礼包界面吗？";
            
            OFFButton.onClick.RemoveAllListeners();
            OFFButton.onClick.AddListener(() =>
            {
                Close();
            });
            
        }
        
    }
}
