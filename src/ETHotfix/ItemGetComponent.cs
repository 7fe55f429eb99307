/*
 * Turns each kind of reward input into one item-id to count dictionary and hands it to the Win_Get
 * window. Each ShowItemGet overload builds its dictionary, stops when nothing is left to show,
 * opens Win_Get on the top UI layer through the UIManager singleton and then sends it a message
 * that carries the dictionary. Every path opens the window before sending, and only the
 * single-item path closes the window first. Instance is a static handle set in Awake, so callers
 * reach the component without a lookup.
 */
namespace ETHotfix
{
	public class ItemGetComponent:Component
    {
        /// <summary>
        /// Assigned only by Awake, so it stays null until the component has been awakened, and the
        /// last awakened instance replaces any earlier one.
        /// </summary>
        public static ItemGetComponent Instance { get; private set; }
        public void Awake()
        {
            Instance = this;
        }

        public void ShowItemGet(int itemid,int num,bool ispercent=false,bool iskill=false)
        {
            // Unlike the other overloads, this one closes Win_Get before showing it again, so a
            // window that is already open is reopened.
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.CloseWindow(BDFramework.UI.WinEnum.Win_Get,true);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Get,true,BDFramework.UFlux.UILayer.Top);
            var data = new System.Collections.Generic.Dictionary<int, int>() {{itemid, num}};
            // ispercent takes precedence over iskill: ispercent true picks GetItemNoneForPercent
            // whatever iskill is, iskill alone picks GetItemForKillMonster, and neither picks
            // ShowGetItem.
            BDFramework.UFlux.UIMessageData baseData = new BDFramework.UFlux.UIMessageData((System.Enum) (ispercent?BDFramework.UI.WinMsg.PercentDrops:iskill?BDFramework.UI.WinMsg.KillDrops:BDFramework.UI.WinMsg.ShowGetItem), data);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Get,baseData);
        }
        /// <summary>
        /// Each inner list is read as [itemId, count]; only indexes 0 and 1 are used, so every
        /// inner list must hold at least two values or the indexer throws.
        /// </summary>
        public void ShowItemGet(System.Collections.Generic.List<System.Collections.Generic.List<int>> data)
        {
            System.Collections.Generic.Dictionary<int, int> item=new System.Collections.Generic.Dictionary<int, int>();
            if (data == null)
            {
                return;
            }
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Get,true,BDFramework.UFlux.UILayer.Top);
            // Duplicate ids are summed, so [[7,2],[7,3],[9,1]] becomes {7:5, 9:1}.
            foreach (var e in data)
            {
                if (!item.ContainsKey(e[0]))
                {
                    item.Add(e[0],e[1]);
                }
                else
                {
                    item[e[0]] += e[1];
                }
            }
            // An empty outer list leaves nothing to send, so the method stops here.
            if (item.Count == 0)
            {
                return;
            }
            BDFramework.UFlux.UIMessageData baseData = new BDFramework.UFlux.UIMessageData(BDFramework.UI.WinMsg.ShowGetItem, item);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Get,baseData);
        }
        public void ShowItemGet(System.Collections.Generic.Dictionary<int,int> data)
        {
            // Entries are copied into a new dictionary, so the window never holds the caller's
            // instance and later changes by the caller do not reach it.
            System.Collections.Generic.Dictionary<int, int> item=new System.Collections.Generic.Dictionary<int, int>();
            if (data == null)
            {
                return;
            }
            foreach (var e in data)
            {
                item[e.Key] = e.Value;
            }
            // Unlike the list overload, this one opens the window only once at least one entry
            // exists.
            if (item.Count == 0)
            {
                return;
            }
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Get,true,BDFramework.UFlux.UILayer.Top);
            BDFramework.UFlux.UIMessageData baseData = new BDFramework.UFlux.UIMessageData(BDFramework.UI.WinMsg.ShowGetItem, item);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Get,baseData);
        }
        
        public void ShowItemGet(Google.Protobuf.Collections.RepeatedField<ItemInfo> data)
        {
            // Same summing as the list overload, but ids and counts come from the protobuf
            // ItemInfo fields and are cast to int before use.
            System.Collections.Generic.Dictionary<int, int> item=new System.Collections.Generic.Dictionary<int, int>();
            if (data == null)
            {
                return;
            }
            foreach (var e in data)
            {
                if (!item.ContainsKey((int)e.ItemId))
                {
                    item.Add((int)e.ItemId,(int)e.Num);
                }
                else
                {
                    item[(int)e.ItemId] += (int)e.Num;
                }
            }
            if (item.Count == 0)
            {
                return;
            }
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Get,true,BDFramework.UFlux.UILayer.Top);
            BDFramework.UFlux.UIMessageData baseData = new BDFramework.UFlux.UIMessageData(BDFramework.UI.WinMsg.ShowGetItem, item);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Get,baseData);
        }

        public void ShowItemGet(int Gold,int RedDiamond,int Liveness,Google.Protobuf.Collections.RepeatedField<ItemInfo> data,bool isVip=false)
        {
            // Merges three currency amounts with an item list into one dictionary; isVip only
            // changes which message is sent.
            System.Collections.Generic.Dictionary<int, int> item=new System.Collections.Generic.Dictionary<int, int>();
            if (data != null)
            {
                foreach (var e in data)
                {
                    if (!item.ContainsKey((int)e.ItemId))
                    {
                        item.Add((int)e.ItemId,(int)e.Num);
                    }
                    else
                    {
                        item[(int)e.ItemId] += (int)e.Num;
                    }
                }
            }
            // The three currency ids are always added, even when their amount is zero, so a shown
            // pop-up always receives entries for Gold, RedDiamond and Liveness.
            item[(int)ItemKey.Gold] = item.ContainsKey((int)ItemKey.Gold) ? item[(int)ItemKey.Gold] + Gold : Gold;
            item[(int)ItemKey.RedDiamond] = item.ContainsKey((int)ItemKey.RedDiamond) ? item[(int)ItemKey.RedDiamond] + RedDiamond : RedDiamond;
            item[(int)ItemKey.Liveness] = item.ContainsKey((int)ItemKey.Liveness) ? item[(int)ItemKey.Liveness] + Liveness : Liveness;
            // The pop-up is skipped only when all three amounts are zero and the item list is null
            // or empty; Gold 0, RedDiamond 0, Liveness 5 and no items still shows it.
            if (Gold == 0 && RedDiamond == 0 && Liveness == 0 && (data == null || data.Count == 0))
            {
                return;
            }
            // isVip true sends ShowVipGetItem instead of ShowGetItem.
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.ShowWindow(BDFramework.UI.WinEnum.Win_Get,true,BDFramework.UFlux.UILayer.Top);
            BDFramework.UFlux.UIMessageData baseData = new BDFramework.UFlux.UIMessageData(isVip ? BDFramework.UI.WinMsg.ShowVipGetItem : BDFramework.UI.WinMsg.ShowGetItem, item);
            BDFramework.Mgr.ManagerBase<BDFramework.UFlux.UIManager,BDFramework.UFlux.UIAttribute>.Inst.SendMessage(BDFramework.UI.WinEnum.Win_Get,baseData);
        }
    }
}
