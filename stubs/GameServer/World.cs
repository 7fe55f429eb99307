// Stand-in server state: accounts, gate keys and each user's in-memory data (the rules of each area extend UserState).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public static class World
    {
        public static readonly object Lock = new object();
        public static readonly Dictionary<string, UserState> Accounts = new Dictionary<string, UserState>();
        public static readonly Dictionary<long, UserState> GateKeys = new Dictionary<long, UserState>();
        public static readonly Dictionary<string, UserState> WeChatTokens = new Dictionary<string, UserState>();
        public static readonly Random Random = new Random();
        static long nextUserId = 100000;

        public static UserState Account(string account, out bool isNew)
        {
            isNew = !Accounts.TryGetValue(account, out var user);
            if (isNew) Accounts[account] = user = new UserState { UserId = ++nextUserId, NickName = "玩家" + (nextUserId % 100000) };
            return user;
        }
    }

    public partial class UserState
    {
        public long UserId;
        public string NickName;
        public long Gold = 100000;
        public long RedDiamond = 100;
        public int VIP;
        public bool IsRealName;
        public Conn Conn;
        /// <summary>The bag: item id to count (gold and red diamonds are kept apart).</summary>
        public readonly Dictionary<long, long> Items = new Dictionary<long, long>();

        public void AddGold(long n)
        {
            Gold += n;
            Conn?.Send(new ETHotfix.Actor_UpdateUserGold { AllGold = Gold });
        }

        public void AddRedDiamond(long n)
        {
            RedDiamond += n;
            Conn?.Send(new ETHotfix.Actor_UpdateUserRedDiamond { AllRedDiamond = RedDiamond });
        }

        /// <summary>Pays an item: id 1 is gold, 2 red diamonds, the rest go to the bag.</summary>
        public void AddItem(long id, long n)
        {
            if (id == 1) AddGold(n);
            else if (id == 2) AddRedDiamond(n);
            else Items[id] = Items.GetValueOrDefault(id) + n;
        }
    }
}
