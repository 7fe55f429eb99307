// Stand-in server rules for the exchange: red diamonds for gold (ids 1-7), red-packet items (101-107) and battle cards (201-204).
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        /// <summary>Exchanges used: lifetime ones for good, the rest today only.</summary>
        public readonly Dictionary<long, long> Exchanged = new Dictionary<long, long>();
        public DateTime ExchangeDay;
    }

    public static class Exchange
    {
        public const int Unknown = 210401, SoldOut = 210402, NoRealName = 210403, NoRedDiamond = 210404, RedPacket = 4;

        public static readonly List<(long Id, string Name, long ItemId, long ItemNum, long Price, long Stock, bool Lifetime)> Offers = Build();

        static List<(long, string, long, long, long, long, bool)> Build()
        {
            var offers = new List<(long, string, long, long, long, long, bool)>();
            long[] gold = { 100, 2500, 5000, 10000, 25000, 50000, 250000 };
            for (int i = 0; i < gold.Length; i++)
            {
                long n = gold[i] * 10;
                offers.Add((i + 1, (n >= 10000 ? n / 10000.0 + "万" : n.ToString()) + "金币", 1, n, gold[i], i == 0 ? 3 : 99, false));
            }
            offers.Add((101, "新手0.3元红包", RedPacket, 1, 100, 1, true));
            offers.Add((102, "新手1元红包", RedPacket, 1, 1000, 1, true));
            offers.Add((103, "1元红包", RedPacket, 1, 10000, 5, false));
            offers.Add((104, "5元话费", RedPacket, 1, 50000, 2, false));
            offers.Add((105, "10元红包", RedPacket, 1, 100000, 2, false));
            offers.Add((106, "30元话费", RedPacket, 1, 300000, 1, false));
            offers.Add((107, "50元红包", RedPacket, 1, 500000, 1, false));
            string[] cards = { "狂暴卡", "冰冻卡", "齐射卡", "锁定卡" };
            for (int i = 0; i < cards.Length; i++) offers.Add((201 + i, cards[i], 101 + i, 1, i == 2 ? 200 : 100, 999, false));
            return offers;
        }

        public static long Left(UserState u, long id)
        {
            if (u.ExchangeDay != DateTime.Today)
            {
                u.ExchangeDay = DateTime.Today;
                foreach (var daily in Offers.Where(x => !x.Lifetime)) u.Exchanged.Remove(daily.Id);
            }
            return Offers.First(o => o.Id == id).Stock - u.Exchanged.GetValueOrDefault(id);
        }
    }

    public static partial class Rules
    {
        static void ExchangeInfo(Conn c, Actor_ExchangeInfo m)
        {
            var r = new Actor_ExchangeInfo();
            foreach (var o in Exchange.Offers)
                r.ExchangeInfos.Add(new ExchangeInfo
                {
                    ExchangeId = o.Id, ExchangeName = o.Name, MoneyType = 2, Num = o.Price, Stock = Exchange.Left(c.User, o.Id),
                    ItemInfo = new ItemInfo { ItemId = o.ItemId, Num = o.ItemNum, Name = o.Name },
                });
            c.Send(r);
        }

        static void ExchangeItem(Conn c, Actor_ExchangeItem m)
        {
            var u = c.User;
            var r = new Actor_ExchangeItem { ExchangeId = m.ExchangeId, ExchangeNum = m.ExchangeNum };
            int n = Math.Max(1, m.ExchangeNum);
            var o = Exchange.Offers.FirstOrDefault(x => x.Id == m.ExchangeId);
            if (o.Name == null) (r.Error, r.Message) = (Exchange.Unknown, "兑换项不存在");
            else if (Exchange.Left(u, o.Id) < n) (r.Error, r.Message) = (Exchange.SoldOut, "兑换次数已用完");
            else if (o.ItemId == Exchange.RedPacket && !u.IsRealName) (r.Error, r.Message) = (Exchange.NoRealName, "根据国家法律法规，请先进行实名认证");
            else if (u.RedDiamond < o.Price * n) (r.Error, r.Message) = (Exchange.NoRedDiamond, "红钻不足");
            else
            {
                u.AddRedDiamond(-o.Price * n);
                u.AddItem(o.ItemId, o.ItemNum * n);
                u.Exchanged[o.Id] = u.Exchanged.GetValueOrDefault(o.Id) + n;
                r.ItemInfo = new ItemInfo { ItemId = o.ItemId, Num = o.ItemNum * n, Name = o.Name };
                r.Message = "成功兑换" + o.Name + (n > 1 ? "x" + n : "");
            }
            c.Send(r);
        }
    }
}
