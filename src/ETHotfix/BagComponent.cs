/*
 * Keeps the client's copy of the player's bag as a list of ItemInfo entries. On awake the
 * component stores itself in a static Instance and listens on Msg.AllBagInfo, where each update
 * replaces the whole list. Lookups read that list, and ItemNumChange edits it locally. Any local
 * edit is lost the next time an AllBagInfo value arrives and overwrites the list.
 */
using BDFramework.DataListener;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ObjectSystem]
    public class BagComponentSystem : AwakeSystem<BagComponent>
    {
        public override void Awake(BagComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// Holds the bag list; only usable through Instance after Awake has run.
    /// </summary>
    public class BagComponent:Component
    {
        /// <summary>
        /// Set in Awake; a later awakened BagComponent replaces the earlier one.
        /// </summary>
        public static BagComponent Instance;
        
        public void Awake()
        {
            Instance = this;
            
            // Assigns the pushed list itself to ItemInfos, so entries are shared with the
            // publisher rather than merged into existing data.
            BDFramework.DataListener.DataListenerTools.AddListener<RepeatedField<ItemInfo>>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo, (p) =>
            {
                ItemInfos = p;
            });
        }

        /// <summary>
        /// Fixed display names for ids 1, 2, 5 and 101 through 104; any other id yields an empty
        /// string.
        /// </summary>
        public string GetItemName(int id)
        {
            string name = "";
            switch (id)
            {
                case 1:
                    name = "金币";
                    break;
                case 2:
                    name = "红钻";
                    break;
                case 5:
                    name = "活跃度";
                    break;
                case 101:
                    name = "狂暴卡";
                    break;
                case 102:
                    name = "冰冻卡";
                    break;
                case 103:
                    name = "齐射卡";
                    break;
                case 104:
                    name = "锁定卡";
                    break;
            }

            return name;
        }
        /// <summary>
        /// Sends an empty Actor_BagInfo request over the current session; it returns nothing and
        /// does not touch ItemInfos itself.
        /// </summary>
        public void GetBagInfos()
        {
            Actor_BagInfo info = new Actor_BagInfo();
            SessionComponent.Instance.Session.Send(info);
        }

        public  RepeatedField<ItemInfo> ItemInfos { get; set;}

        /// <summary>
        /// Returns the first entry whose ItemId matches, or null when the list is unset or has no
        /// such id.
        /// </summary>
        public ItemInfo GetItemInfoByItemId(int id)
        {
            if (ItemInfos == null)
            {
                return null;
            }
            foreach (var item in ItemInfos)
            {
                if (item.ItemId == id)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the count of the first matching entry cast to int, or 0 when the list is unset
        /// or the id is absent, so missing and empty items look the same.
        /// </summary>
        public int GetItemNumByItemId(int id)
        {
            if (ItemInfos == null)
            {
                return 0;
            }
            foreach (var item in ItemInfos)
            {
                if (item.ItemId == id)
                {
                    return (int) item.Num;
                }
            }

            return 0;
        }

        /// <summary>
        /// 客户端本地改变物品数量
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="num">改变值，可为负</param>
        public void ItemNumChange(int itemId,int num)
        {
            // Creates the list on first use so local changes work before any AllBagInfo arrives.
            if (ItemInfos == null)
            {
                ItemInfos = new RepeatedField<ItemInfo>();
            }

            bool isExist = false;
            foreach (var item in ItemInfos)
            {
                if (item.ItemId == itemId)
                {
                    isExist = true;
                    // Adds to the first matching entry only; for example Num 100 with num -30
                    // becomes 70, with no floor at zero.
                    item.Num += num;
                    break;
                }
            }

            // An unknown id gets a new entry holding num as its count, so calling with itemId 101
            // and num -2 stores -2.
            if (!isExist)
            {
                ItemInfos.Add(new ItemInfo()
                {
                    ItemId = itemId,
                    Num = num
                });
            }
        }
    }
}
