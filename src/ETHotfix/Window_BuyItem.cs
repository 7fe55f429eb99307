/*
 * Purchase window for one of four item cards, priced in red diamonds. A UI message picks the card.
 * Its handler sets the item id, loads the icon asynchronously, fills name, description and price,
 * and caps the quantity at what the player can afford, never above 50. The min, max, add and minus
 * buttons move currentNum within that cap and redraw the price and the "count/max" label. Buy
 * sends an exchange request with the chosen count, and a successful reply for the shown item
 * closes the window.
 */
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ETHotfix
{
    
    /// <summary>
    /// Fields marked TransformPath name the child objects in the window prefab that they map to.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_BuyItem, "Windows/UFlux/BuyItem/Window_BuyItem")]
    public class Window_BuyItem : AWindow
    {
        [TransformPath("Head/btnClose")]
        Button btnClose;

        [TransformPath("Footer/BuyBtn")]
        Button BuyBtn;

        [TransformPath("Body/ItemInfo/itemIcon")]
        private Image itemIcon;
        
        [TransformPath("Body/ItemInfo/Name")]
        Text      itemName;

        [TransformPath("Body/ItemInfo/Price")]
        Text priceText;

        [TransformPath("Body/ItemInfo/Description")]
        Text itemDescription;

        /// <summary>
        /// Shows "current/max", not just the count.
        /// </summary>
        [TransformPath("Body/numCtrl/numIpt/Text")]
        Text numIpt;

        [TransformPath("Body/numCtrl/minBtn")]
        Button minBtn;

        [TransformPath("Body/numCtrl/maxBtn")]
        Button maxBtn;

        [TransformPath("Body/numCtrl/addBtn")]
        Button addBtn;

        [TransformPath("Body/numCtrl/minusBtn")]
        Button minusBtn;

        /// <summary>
        /// Number of this item already held in the bag.
        /// </summary>
        [TransformPath("Footer/OwnNum/num")]
        Text CurrentNum;

        //当前点击的卡id
        private int itemId;

        //最大可以兑换的次数
        private int maxCanBuyCount = 0;

        //当前点击兑换次数
        private int currentNum = 1;

        public Window_BuyItem(string path) : base(path)
        {
        }

        /// <summary>
        /// Wires the buttons and the exchange reply listener. Each quantity button looks up
        /// exchange info for itemId again and updates the labels only when that info exists.
        /// </summary>
        public override void Init()
        {
            base.Init();
            btnClose.onClick.AddListener(OnBtnClose);
            BuyBtn.onClick.AddListener(OnBuyBtnClick);
            minBtn.onClick.AddListener(() =>
            {
                // Min only acts when at least one item is affordable, and it resets the count to
                // 1.
                if (maxCanBuyCount > 0)
                {
                    this.currentNum = 1;
                    var info        = ExchangeComponent.Instance.GetExchangeInfoByItemId(this.itemId);
                    if (info != null)
                    {
                        // currentNum is 1 here, so the first branch runs and the price is one
                        // unit.
                        if (currentNum > 0)
                        {
                            this.priceText.text = (currentNum * info.Num).ToString();
                        }
                        else
                        {
                            this.priceText.text = info.Num.ToString();
                        }

                        this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                    }
                }
            });
            maxBtn.onClick.AddListener(() =>
            {
                // Max has no guard. With a cap of 0 the count becomes 0, and the price label falls
                // back to one unit's price; for a unit price of 30 it shows 30.
                currentNum = maxCanBuyCount;
                var info   = ExchangeComponent.Instance.GetExchangeInfoByItemId(this.itemId);
                if (info != null)
                {
                    if (currentNum > 0)
                    {
                        this.priceText.text = (currentNum * info.Num).ToString();
                    }
                    else
                    {
                        this.priceText.text = info.Num.ToString();
                    }

                    this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                }
            });
            addBtn.onClick.AddListener(() =>
            {
                // Example: cap 3 and count 2 become 3, with price 3 × unit; a further press does
                // nothing.
                if (currentNum < maxCanBuyCount)
                {
                    this.currentNum++;
                    var info   = ExchangeComponent.Instance.GetExchangeInfoByItemId(this.itemId);
                    if (info != null)
                    {
                        if (currentNum > 0)
                        {
                            this.priceText.text = (currentNum * info.Num).ToString();
                        }
                        else
                        {
                            this.priceText.text = info.Num.ToString();
                        }

                        this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                    }
                }
            });
            minusBtn.onClick.AddListener(() =>
            {
                // Minus can lower the count to 0. At 0 the label reads "0/max" and the price falls
                // back to one unit's price.
                if (currentNum > 0)
                {
                    this.currentNum--;
                    var info   = ExchangeComponent.Instance.GetExchangeInfoByItemId(this.itemId);
                    if (info != null)
                    {
                        if (currentNum > 0)
                        {
                            this.priceText.text = (currentNum * info.Num).ToString();
                        }
                        else
                        {
                            this.priceText.text = info.Num.ToString();
                        }

                        this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                    }
                }
            });
            
            // Only a success (Error 0) for the item currently shown closes the window; replies for
            // other items are ignored.
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_ExchangeItem>(Msg.ExchangeItem, p =>
            {
                if (p.Error == 0 && p.ItemInfo.ItemId == this.itemId)
                {
                    this.Close();
                }
            });
        }

        public override void Open()
        {
            base.Open();
            // Resets the count to 1 without redrawing the labels.
            this.currentNum = 1;
        }

        public override void Close()
        {
            base.Close();
        }

        void OnBtnClose()
        {
            this.Close();
        }

        /// <summary>
        /// A count of 0 or a missing exchange entry shows the same tip instead of sending.
        /// </summary>
        void OnBuyBtnClick()
        {
            if (this.currentNum > 0)
            {
                var exchangeInfo = ExchangeComponent.Instance.GetExchangeInfoByItemId(this.itemId);
                if (exchangeInfo == null)
                {
                    FlyingComponent.Instance.ShowTips("无法兑换该道具");
                    return;
                }
                // Sends the exchange id, not the item id, with the chosen count; the window stays
                // open until the reply listener set up in Init closes it.
                SessionComponent.Instance.Session.Send(new Actor_ExchangeItem(){ExchangeId = exchangeInfo.ExchangeId, ExchangeNum = this.currentNum});
            }
            else
            {
                FlyingComponent.Instance.ShowTips("无法兑换该道具");
            }
        }

        /// <summary>
        /// Each card handler follows the same steps, using its own item id, name and description.
        /// </summary>
        [UIMessage((int) WinMsg.LockCard)]
        private void OnLockCard(UIMessageData msg)
        {
            this.itemId     = 104;
            this.currentNum = 1;
            // The icon arrives asynchronously as the sprite of the loaded prefab's SpriteRenderer,
            // so it can appear after the text fields are filled.
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" +this.itemId,spr =>
            {
                if (spr != null)
                {
                    this.itemIcon.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                }
            });
            
            itemName.text = "锁定卡";
            var exchangeInfo = ExchangeComponent.Instance.GetExchangeInfoByItemId(itemId);
            var itemInfo = BagComponent.Instance.GetItemInfoByItemId(this.itemId);
            // Without an exchange entry only the icon and name change; price, description and
            // counts keep their previous values.
            if (exchangeInfo != null)
            {
                // currentNum was just set to 1, so the price starts at one unit, before the clamp
                // below.
                if (currentNum > 0)
                {
                    this.priceText.text = (currentNum * exchangeInfo.Num).ToString();
                }
                else
                {
                    this.priceText.text = exchangeInfo.Num.ToString();
                }

                this.itemDescription.text = "使用后可持续攻击一架敌机，快速击落";
                
                // The affordable count is red diamonds divided by unit price, both cast to int,
                // and capped at 50. Example: 730 diamonds at 30 each gives 24, while 5000 gives
                // 166, which is capped to 50.
                maxCanBuyCount = (int) UserComponent.Instance.User.RedDiamond / (int) exchangeInfo.Num;
                maxCanBuyCount = maxCanBuyCount > 50 ? 50 : maxCanBuyCount;
                // With too few diamonds the cap is 0, so the count drops from 1 to 0 and Buy will
                // show the tip, though the price label still shows one unit.
                if (currentNum > maxCanBuyCount)
                {
                    currentNum = maxCanBuyCount;
                }

                this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                // Shows 0 when the bag has no entry for the item.
                this.CurrentNum.text = itemInfo == null? 0.ToString():itemInfo.Num.ToString();
            }
        }

        /// <summary>
        /// Same flow as the lock card, for item 101.
        /// </summary>
        [UIMessage((int) WinMsg.FrenzyCard)]
        private void OnFrenzyCard(UIMessageData msg)
        {
            this.itemId     = 101;
            this.currentNum = 1;
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" +this.itemId,spr =>
            {
                if (spr != null)
                {
                    this.itemIcon.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                }
            });
            
            itemName.text = "狂暴卡";
            var exchangeInfo = ExchangeComponent.Instance.GetExchangeInfoByItemId(itemId);
            var itemInfo = BagComponent.Instance.GetItemInfoByItemId(this.itemId);
            if (exchangeInfo != null)
            {
                if (currentNum > 0)
                {
                    this.priceText.text = (currentNum * exchangeInfo.Num).ToString();
                }
                else
                {
                    this.priceText.text = exchangeInfo.Num.ToString();
                }

                this.itemDescription.text = "使用后极大得提升攻击速度，快速击落敌机";
                
                maxCanBuyCount = (int) UserComponent.Instance.User.RedDiamond / (int) exchangeInfo.Num;
                maxCanBuyCount = maxCanBuyCount > 50 ? 50 : maxCanBuyCount;
                if (currentNum > maxCanBuyCount)
                {
                    currentNum = maxCanBuyCount;
                }

                this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                this.CurrentNum.text = itemInfo == null? 0.ToString():itemInfo.Num.ToString();
            }
        }

        /// <summary>
        /// Same flow as the lock card, for item 102.
        /// </summary>
        [UIMessage((int) WinMsg.FreezeCard)]
        private void OnFreezeCard(UIMessageData msg)
        {
            this.itemId     = 102;
            this.currentNum = 1;
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" +this.itemId,spr =>
            {
                if (spr != null)
                {
                    this.itemIcon.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                }
            });
            
            itemName.text = "冰冻卡";
            var exchangeInfo = ExchangeComponent.Instance.GetExchangeInfoByItemId(itemId);
            var itemInfo = BagComponent.Instance.GetItemInfoByItemId(this.itemId);
            if (exchangeInfo != null)
            {
                if (currentNum > 0)
                {
                    this.priceText.text = (currentNum * exchangeInfo.Num).ToString();
                }
                else
                {
                    this.priceText.text = exchangeInfo.Num.ToString();
                }

                this.itemDescription.text = "使用后延缓某些敌机逃跑的时间";
                
                maxCanBuyCount = (int) UserComponent.Instance.User.RedDiamond / (int) exchangeInfo.Num;
                maxCanBuyCount = maxCanBuyCount > 50 ? 50 : maxCanBuyCount;
                if (currentNum > maxCanBuyCount)
                {
                    currentNum = maxCanBuyCount;
                }

                this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                this.CurrentNum.text = itemInfo == null? 0.ToString():itemInfo.Num.ToString();
            }
        }

        /// <summary>
        /// Same flow as the lock card, for item 103.
        /// </summary>
        [UIMessage((int) WinMsg.QiSheCard)]
        void OnQiSheCard(UIMessageData msg)
        {
            this.itemId     = 103;
            this.currentNum = 1;
            BResources.AsyncLoad<GameObject>("Prefabs/Items/" +this.itemId,spr =>
            {
                if (spr != null)
                {
                    this.itemIcon.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                }
            });
            
            itemName.text = "齐射卡";
            var exchangeInfo = ExchangeComponent.Instance.GetExchangeInfoByItemId(itemId);
            var itemInfo = BagComponent.Instance.GetItemInfoByItemId(this.itemId);
            if (exchangeInfo != null)
            {
                if (currentNum > 0)
                {
                    this.priceText.text = (currentNum * exchangeInfo.Num).ToString();
                }
                else
                {
                    this.priceText.text = exchangeInfo.Num.ToString();
                }
                this.itemDescription.text = "使用后在一定时间内多炮齐发射";
                
                maxCanBuyCount = (int) UserComponent.Instance.User.RedDiamond / (int) exchangeInfo.Num;
                maxCanBuyCount = maxCanBuyCount > 50 ? 50 : maxCanBuyCount;
                if (currentNum > maxCanBuyCount)
                {
                    currentNum = maxCanBuyCount;
                }

                this.numIpt.text = this.currentNum + "/" + maxCanBuyCount;
                this.CurrentNum.text = itemInfo == null? 0.ToString():itemInfo.Num.ToString();
            }
        }
    }
}
