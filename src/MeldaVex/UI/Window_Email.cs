/*
 * Shows the player's mail in a window: opening it asks the server for the mail, and the list, the
 * reward details and the claim requests all follow from the replies. Open sends the request. The
 * Emails listener registered in Init stores the reply. On the first reply it builds both scroll
 * views, and on later ones it only refreshes the mail list. It then counts mails with rewards that
 * are still pending, which drives a tip and a red-point flag. Clicking a row fills the details
 * panel through ReflushDetail, which rebuilds the shared _itemInfos list that
 * OnGetDetailItemByIndex reads. The EmailsReward listener reports the claim result and hides the
 * panel.
 */
using BDFramework;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using ETHotfix;
using Google.Protobuf.Collections;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace MeldaVex.UI
{
    /// <summary>
    /// 邮箱 
    /// </summary>
    [UIAttribute((int) BDFramework.UI.WinEnum.Win_Email, "Windows/UFlux/Email/Window_Email")]
    public class Window_Email : AWindow
    {
        /// <summary>
        /// The main mail list. It is built on the first Emails reply, not in Init.
        /// </summary>
        [TransformPath("ScrollView")]
        public LoopListView2 loopListView2;

        [TransformPath("BtnClose")]
        public Button BtnClose;



        /// <summary>
        /// The details panel. It starts hidden and is shown by clicking a mail row.
        /// </summary>
        [TransformPath("MailDetails")]
        public Transform MailDetailsTrans;
        [TransformPath("MailDetails/Description")]
        public Text Details_Description;
        /// <summary>
        /// Hidden in Init. Claiming from the panel goes through BtnDetaisClose instead, whose label
        /// and handler ReflushDetail rewrites for each mail.
        /// </summary>
        [TransformPath("MailDetails/BtnGet")]
        public Button BtnDetailsGet;
        [TransformPath("MailDetails/BtnClose")]
        public Button BtnDetaisClose;
        /// <summary>
        /// The reward rows of the open mail, drawn from _itemInfos.
        /// </summary>
        [TransformPath("MailDetails/ScrollViewItems")]
        public LoopListView2 DetailsLoopListView2;

        [TransformPath("BtnOnKeyGet")]
        public Button BtnOnKeyGet;
        [TransformPath("BtnOnKeyRemove")]
        public Button BtnOnKeyRemove;
      


        /// <summary>
        /// Set on the first Emails reply so that InitListView runs only once; later replies just
        /// resize and redraw.
        /// </summary>
        bool _isLoopListViewInit = false;
        /// <summary>
        /// Replaced whole by each Emails reply. OnGetItemByIndex reads it by index, so the list's
        /// item count has to be kept in step with it.
        /// </summary>
        private RepeatedField<ProtoUserMail> userEmails;
        /// <summary>
        /// Rewards of the mail open in the details panel, rebuilt on every click. It stays empty
        /// until then, so the detail list starts with zero rows.
        /// </summary>
        private RepeatedField<ItemInfo> _itemInfos;

       

        public Window_Email(string path) : base(path)
        {
        }

        public Window_Email(Transform transform):base(transform)
        {
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Starts empty so the index checks in OnGetItemByIndex see a count of zero before any
            // reply arrives.
            userEmails = new RepeatedField<ProtoUserMail>();
            
            _itemInfos = new RepeatedField<ItemInfo>();
            DataListenerTools.AddListener( DataListenerComponent.Instance.ProtoDataListenerServer,Msg.Emails,(RepeatedField<ProtoUserMail> data)=>
            {
                BDebug.Log("收到邮件数据啦！");
                userEmails = data;
                
                if (_isLoopListViewInit == false)
                {
                    // Example: a first reply with 3 mails creates 3 rows, while the detail list
                    // starts at 0 because _itemInfos is still empty.
                    loopListView2.InitListView(userEmails.Count,OnGetItemByIndex);
                    DetailsLoopListView2.InitListView(_itemInfos.Count, OnGetDetailItemByIndex);
                    _isLoopListViewInit = true;
                }
                else
                {
                    ReflushData();
                }

                
                // Counts mails that carry gold, red diamond or item rewards and are either
                // unclaimed or unread. Mails without rewards are never counted, and a mail with 50
                // gold and IsGet true but IsRead false is still counted.
                int num = 0;
               
                foreach (var mail in userEmails)
                {
                    if (mail.Gold > 0 || mail.RedDiamond > 0 || mail.ItemRewards.Count > 0)
                    {
                        if (!mail.IsGet || !mail.IsRead)
                        {
                            num++;
                        }
                    }
                }

                if (num > 0)
                {
                    FlyingComponent.Instance.ShowTips("你有" + num.ToString() + "封未读邮件");
                    // With pending mails the red-point data is set under key mail_1, otherwise
                    // under mail_0; both pass true as the value.
                    DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint);
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "mail_1",
                        true);
                }
                else
                {
                    DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.RedPoint, "mail_0",
                        true);
                }
            });

            // The claim reply reports its result and closes the details panel whatever the
            // outcome.
            DataListenerTools.AddListener( DataListenerComponent.Instance.ProtoDataListenerServer,Msg.EmailsReward,( Actor_GetUserMailReward data)=>
            {
                
                //获取奖励结果
                GetRewardResult(data);
                
                MailDetailsTrans.gameObject.SetActive(false);
            });
            // The panel and its separate get button start hidden until a mail row is clicked.
            MailDetailsTrans.gameObject.SetActive(false);
            BtnDetailsGet.gameObject.SetActive(false);  
            BtnClose.onClick.AddListener(() =>
            {
                Close();
            });
            BtnOnKeyGet.onClick.AddListener(()=>
            {
                // Sends one claim request covering every mail; the result comes back through the
                // EmailsReward listener.
                Actor_GetUserMailReward msg = new Actor_GetUserMailReward();
                msg.MailId = -1;//全部领取
                SessionComponent.Instance.Session.Send(msg);
            });
            
            BtnOnKeyRemove.onClick.AddListener(()=>
            {
                // Nothing here listens for a removal reply; the shown list changes only when an
                // Emails reply replaces userEmails.
                Actor_RemoveUserMail msg = new Actor_RemoveUserMail();
                msg.MailId = -1; //全部移除
                SessionComponent.Instance.Session.Send(msg);
            });
            
        }

        /// <summary>
        /// 刷新每一项内容
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
       
        private LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            // An out-of-range index returns null, so no row is made for it.
            if (index < 0 || index >= userEmails.Count)
            {
                return null;
            }
            
            //应该查看的邮件的内容
            ProtoUserMail mail = userEmails[index];

            // Each row is created from the ItemPrefab template of the list.
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");

            // Type 0 is tagged as system mail, and any other value as player mail.
            item.transform.Find("TextName").GetComponent<Text>().text = "[" + (mail.Type == 0? "系统":"玩家") + "]" + mail.Title;
            item.transform.Find("TextTime").GetComponent<Text>().text = mail.Time;
            
            //设置item的点击事件
            item.transform.GetComponent<Button>().onClick.RemoveAllListeners();
            // Listeners were cleared just above because rows are reused. Without that, a recycled
            // row would run the handlers of every mail it had shown before.
            item.transform.GetComponent<Button>().onClick.AddListener(() =>
            {
                BDebug.Log("Click the mail:" + mail.MailId);
                Details_Description.text = "[" + (mail.Type == 0? "系统":"玩家") + "]" + mail.Title +"\n"+ mail.Description;
                MailDetailsTrans.gameObject.SetActive(true);
                DetailsLoopListView2.gameObject.SetActive(true);
                
                //刷新设置item的奖励状态
                ReflushDetail(mail);

            });
            // BtnSee is always hidden and BtnHasSee always shown; the text of BtnHasSee carries
            // the mail's state.
            item.transform.Find("BtnSee").gameObject.SetActive(false);
            item.transform.Find("BtnHasSee").gameObject.SetActive(true); 
            string str = "";
            
            //刷新设置item的奖励状态
            bool hasReward = mail.Gold > 0 || mail.RedDiamond > 0 || mail.ItemRewards.Count > 0;

            // Reward mails show claimed in red or claimable in green. Mails without rewards show a
            // green view label.
            if (hasReward)
            {
                str = mail.IsGet ? "已领取" : "可领取";
                item.transform.Find("BtnHasSee/Text").GetComponent<Text>().color = mail.IsGet ? new Color(1,0,0) : new Color(0,1,0);
            }
            else
            {
                
                str = "查看";
                item.transform.Find("BtnHasSee/Text").GetComponent<Text>().color = new Color(0,1,0);
            }
            item.transform.Find("BtnHasSee/Text").GetComponent<Text>().text = str;
            return item;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void ReflushData()
        {
            // Sets the new count before redrawing the visible rows, so rows beyond the old count
            // appear and surplus rows are dropped.
            loopListView2.SetListItemCount(userEmails.Count);
            loopListView2.RefreshAllShownItem();
        }
        
         /// <summary>
         /// 刷新 奖励信息
         /// </summary>
        void ReflushDetail(ProtoUserMail mail)
        {
            
            // Rebuilt from scratch so rewards of a mail opened earlier do not remain. Gold is
            // added as item id 1, red diamond as id 2, then the mail's item rewards in order. For
            // example, 100 gold, no red diamond and 2 items give 3 entries.
            _itemInfos.Clear();
            if (mail.Gold > 0)
            {
                ItemInfo info = new ItemInfo();
                info.ItemId = 1;
                info.Num = mail.Gold;
                _itemInfos.Add(info);
            }

            if (mail.RedDiamond > 0)
            {
                ItemInfo info = new ItemInfo();
                info.ItemId = 2;
                info.Num = mail.RedDiamond;
                _itemInfos.Add(info);
            }

            for (int i = 0; i < mail.ItemRewards.Count; i++)
            {
                _itemInfos.Add(mail.ItemRewards[i]);
            }
            
            //刷新奖励列表
            DetailsLoopListView2.SetListItemCount(_itemInfos.Count);
            DetailsLoopListView2.RefreshAllShownItem();
            
            // Only an unclaimed mail with rewards turns the close button into a claim button.
            // Every branch hides the panel and marks the mail read locally. Handlers are cleared
            // first so one click does not also run an earlier mail's action.
            if (_itemInfos.Count > 0)
            {
                //如果是未领取的 可以领取
                if (!mail.IsGet)
                {
                    BtnDetaisClose.transform.Find("Text").GetComponent<Text>().text = "领取奖励";
                    BtnDetaisClose.onClick.RemoveAllListeners();
                    BtnDetaisClose.onClick.AddListener(()=>
                    {
                        MailDetailsTrans.gameObject.SetActive(false);
                        DetailsLoopListView2.gameObject.SetActive(false);
                        mail.IsRead = true;
                        Actor_GetUserMailReward msg = new Actor_GetUserMailReward();
                        // Claims only this mail by its id; the reward popup appears when the
                        // EmailsReward reply arrives.
                        msg.MailId = mail.MailId;
                        SessionComponent.Instance.Session.Send(msg);
                    });
                }
                else
                {
                    BtnDetaisClose.transform.Find("Text").GetComponent<Text>().text = "我知道了";
                    BtnDetaisClose.onClick.RemoveAllListeners();
                    BtnDetaisClose.onClick.AddListener(()=>
                    {
                        MailDetailsTrans.gameObject.SetActive(false);
                        DetailsLoopListView2.gameObject.SetActive(false);
                        mail.IsRead = true;
                    });
                }
            
            }
            else
            {
                BtnDetaisClose.transform.Find("Text").GetComponent<Text>().text = "我知道了";
                BtnDetaisClose.onClick.RemoveAllListeners();
                BtnDetaisClose.onClick.AddListener(()=>
                {
                    MailDetailsTrans.gameObject.SetActive(false);
                    DetailsLoopListView2.gameObject.SetActive(false);
                    mail.IsRead = true;
                });
            }
          
        }
        
        /// <summary>
        /// 获取奖励列表  刷新item
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private LoopListViewItem2 OnGetDetailItemByIndex(LoopListView2 listView, int index)
        {
            // Same bound check as the mail list: an index outside _itemInfos yields null.
            if (index < 0 || index >= _itemInfos.Count)
            {
                return null;
            }
            
            //要初始化的奖励物品的数据
            ItemInfo item = _itemInfos[index];
            LoopListViewItem2 itemLoop = listView.NewListViewItem("ItemPrefab");
            // The prefab path is the item id, except that id 1 loads j2. For example, id 2 loads
            // Prefabs/Items/2.
            string path = item.ItemId.ToString();
            if (item.ItemId == 1)
            {
                path = "j2";
            }
            //加载对应物品  显示图片和数量
            object loadToken = new object();
            itemLoop.UserObjectData = loadToken;
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" + path, (sp) =>
            {
                if (sp != null && itemLoop.UserObjectData == loadToken)
                {
                    itemLoop.transform.Find("ItemIcon").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
                }
             });
            // The count is shown at once, while the icon arrives later from the asynchronous load.
            itemLoop.transform.Find("Text").GetComponent<Text>().text = item.Num.ToString();


            return itemLoop;
        }

        /// <summary>
        /// 领取奖励结果处理方法
        /// </summary>
        /// <param name="message"></param>
        private void GetRewardResult(Actor_GetUserMailReward message)
        {
            Log.Info(message.Error.ToString()+ message.Message);
            // Error 0 shows the item popup with gold cast to int, red diamond and the item
            // rewards. Any other error shows the server's message as a tip.
            if (message.Error == 0)
            {
                ItemGetComponent.Instance.ShowItemGet((int)message.Gold, message.RedDiamond, 0, message.ItemRewards, false);
            }
            else
            {
                FlyingComponent.Instance.ShowTips(message.Message);
            }
        }

        /// <summary>
        /// UiManager调用  UI打开方法
        /// </summary>
        public override void Open()
        {
            // The base open runs first, then the mail request is sent; its reply reaches the
            // Emails listener registered in Init.
            base.Open();
            //打开邮箱 请求 邮箱内信件内容
            Actor_GetUserMail msg = new Actor_GetUserMail();
            SessionComponent.Instance.Session.Send(msg);
        }
    }
}
