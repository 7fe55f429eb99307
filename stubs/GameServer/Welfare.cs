// Stand-in server rules for welfare and first charge: sign-in, online reward, lucky cat, piggy bank, week and month cards,
// the first-charge tiers and the login reward. No order is ever paid, so whatever needs a purchase stays locked.
using System;
using System.Collections.Generic;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public int SignDays, OnlineBefore, FullOnlineDays;
        public DateTime SignDay, OnlineDay, OnlineSince, OnlineSeen, FullOnlineDay;
        public Conn OnlineConn;
        public readonly HashSet<string> OnlineGot = new HashSet<string>();
        public bool LoginRewardGot;
    }

    public static class Welfare
    {
        public const int SignDone = 210501, SignOutOfTurn = 210502, Unknown = 210503, Got = 210504, TooEarly = 210505, NotBought = 210506, FullDaySeconds = 3600;
        public static readonly int[] OnlineMinutes = { 1, 5, 15, 30, 60 }, OnlineGold = { 1000, 2000, 5000, 10000, 20000 };
        public static readonly int[] FullDays = { 1, 3, 7 }, FullDayRedDiamonds = { 100, 300, 1000 }, FirstChargePrices = { 6, 30, 98, 198 };

        public static ItemInfo Item(long id, long num) => new ItemInfo { ItemId = id, Num = num };

        public static int GoodId(string name) => Http.Products.Find(p => p.name == name).Id;

        /// <summary>The cards' first price: no card is ever bought here, so the offer (IsNewer) always stands.</summary>
        public static readonly Dictionary<string, int> CardFirstPrices = new Dictionary<string, int> { ["周卡"] = 18, ["月卡"] = 68 };

        /// <summary>Day d of the seven-day sign-in: gold on odd days, red diamonds on even days, both on day 7.</summary>
        public static ItemInfo[] SignRewards(int d) =>
            d == 7 ? new[] { Item(1, 50000), Item(2, 500) } : new[] { d % 2 == 1 ? Item(1, 2000 * d) : Item(2, 20 * d) };

        /// <summary>Days signed in this round of seven; a finished round starts again the next day.</summary>
        public static int SignDays(UserState u) => u.SignDays == 7 && u.SignDay < DateTime.Today ? u.SignDays = 0 : u.SignDays;

        /// <summary>Seconds online today: the day's earlier connections plus this one so far.</summary>
        public static int TodayOnline(Conn c)
        {
            var u = c.User;
            var now = DateTime.Now;
            if (u.OnlineDay != DateTime.Today) (u.OnlineDay, u.OnlineBefore, u.OnlineConn) = (DateTime.Today, 0, null);
            if (u.OnlineConn != c)
            {
                if (u.OnlineConn != null) u.OnlineBefore += (int)(u.OnlineSeen - u.OnlineSince).TotalSeconds;
                (u.OnlineConn, u.OnlineSince) = (c, now);
            }
            u.OnlineSeen = now;
            int seconds = u.OnlineBefore + (int)(now - u.OnlineSince).TotalSeconds;
            if (seconds >= FullDaySeconds && u.FullOnlineDay != DateTime.Today) (u.FullOnlineDay, u.FullOnlineDays) = (DateTime.Today, u.FullOnlineDays + 1);
            return seconds;
        }

        /// <summary>Type 1 (minutes online) rewards are claimed once a day, type 2 (full days) once.</summary>
        public static string OnlineKey(int type, int index) => type + ":" + index + (type == 1 ? DateTime.Today.ToString("|yyyyMMdd") : "");
    }

    public static partial class Rules
    {
        static void Sign(Conn c, Actor_GetSign m)
        {
            var r = new Actor_GetSign { DayCount = Welfare.SignDays(c.User), IsGet = c.User.SignDay == DateTime.Today };
            for (int d = 1; d <= 7; d++)
            {
                var s = new ProtoUserSign { DayCount = d };
                s.ItemRewards.AddRange(Welfare.SignRewards(d));
                r.SignConfigs.Add(s);
            }
            c.Send(r);
        }

        static void SignReward(Conn c, Actor_GetSignReward m)
        {
            var u = c.User;
            var r = new Actor_GetSignReward { Day = m.Day };
            int days = Welfare.SignDays(u);
            if (u.SignDay == DateTime.Today) (r.Error, r.Message) = (Welfare.SignDone, "今日已签到，明天再来吧");
            else if (m.Day != days + 1) (r.Error, r.Message) = (Welfare.SignOutOfTurn, "今天请签到第" + (days + 1) + "天");
            else
            {
                (u.SignDays, u.SignDay) = (days + 1, DateTime.Today);
                foreach (var item in Welfare.SignRewards(m.Day)) { u.AddItem(item.ItemId, item.Num); r.SignRewards.Add(item); }
                r.Message = "签到成功";
            }
            c.Send(r);
        }

        static void OnlineData(Conn c, Actor_OnlineRewardData m)
        {
            var u = c.User;
            var r = new Actor_OnlineRewardData { TodayOnlineTime = Welfare.TodayOnline(c), FullDayOnlineTimeCount = u.FullOnlineDays };
            for (int i = 1; i <= Welfare.OnlineMinutes.Length; i++)
                r.RewardDatas.Add(new OnlineRewardData { Type = 1, Index = i, Time = Welfare.OnlineMinutes[i - 1] * 60, IsGet = u.OnlineGot.Contains(Welfare.OnlineKey(1, i)), Rewards = { Welfare.Item(1, Welfare.OnlineGold[i - 1]) } });
            for (int i = 1; i <= Welfare.FullDays.Length; i++)
                r.RewardDatas.Add(new OnlineRewardData { Type = 2, Index = i, Time = Welfare.FullDays[i - 1], IsGet = u.OnlineGot.Contains(Welfare.OnlineKey(2, i)), Rewards = { Welfare.Item(2, Welfare.FullDayRedDiamonds[i - 1]) } });
            c.Send(r);
        }

        static void OnlineReward(Conn c, Actor_GetOnlineReward m)
        {
            var u = c.User;
            var r = new Actor_GetOnlineReward { Type = m.Type, Index = m.Index };
            int[] need = m.Type == 1 ? Welfare.OnlineMinutes : m.Type == 2 ? Welfare.FullDays : new int[0];
            int have = m.Type == 1 ? Welfare.TodayOnline(c) / 60 : u.FullOnlineDays;
            if (m.Index < 1 || m.Index > need.Length) (r.Error, r.Message) = (Welfare.Unknown, "没有这个奖励");
            else if (u.OnlineGot.Contains(Welfare.OnlineKey(m.Type, m.Index))) (r.Error, r.Message) = (Welfare.Got, "奖励已领取");
            else if (have < need[m.Index - 1])
                (r.Error, r.Message) = (Welfare.TooEarly, m.Type == 1 ? $"今日在线满{need[m.Index - 1]}分钟才能领取" : $"累计{need[m.Index - 1]}天在线满{Welfare.FullDaySeconds / 60}分钟才能领取");
            else
            {
                var item = m.Type == 1 ? Welfare.Item(1, Welfare.OnlineGold[m.Index - 1]) : Welfare.Item(2, Welfare.FullDayRedDiamonds[m.Index - 1]);
                u.OnlineGot.Add(Welfare.OnlineKey(m.Type, m.Index));
                u.AddItem(item.ItemId, item.Num);
                r.Rewards.Add(item);
                r.Message = "领取成功";
            }
            c.Send(r);
        }

        // The lucky cat is activated by paying 1 yuan, which never happens here: it stays unactivated.
        static void ZhaoCaiInfo(Conn c, Actor_GetUserZhaoCaiInfo m) =>
            c.Send(new Actor_GetUserZhaoCaiInfo { BuyState = false, Gold = 2000, CostZhaoCaiValue = 100 });

        static void ZhaoCaiReward(Conn c, Actor_GetZhaoCaiReward m) =>
            c.Send(new Actor_GetZhaoCaiReward { Error = Welfare.NotBought, Message = "招财猫未激活，充值1元即可激活" });

        static void CunQianBox(Conn c, Actor_GetUserCunQianBoxInfo m) =>
            c.Send(new Actor_GetUserCunQianBoxInfo { LimitGold = 500000L * (c.User.VIP + 1), GoodId = Welfare.GoodId("存钱罐"), TodayCanBuyCount = 1 });

        static void CardInfo(Conn c, Actor_GetUserCardInfo m)
        {
            var r = new Actor_GetUserCardInfo();
            r.Datas.Add(new CardData { Type = 1, Gold = 300000, DayGold = 30000, DayItems = { Welfare.Item(101, 1) }, IsNewer = true, CustomPrice = 30, FirstPrice = Welfare.CardFirstPrices["周卡"], GoodId = Welfare.GoodId("周卡") });
            r.Datas.Add(new CardData { Type = 2, Gold = 1000000, DayGold = 50000, DayItems = { Welfare.Item(102, 2) }, IsNewer = true, CustomPrice = 98, FirstPrice = Welfare.CardFirstPrices["月卡"], GoodId = Welfare.GoodId("月卡") });
            c.Send(r);
        }

        static void CardReward(Conn c, Actor_GetUserCardReward m) =>
            c.Send(new Actor_GetUserCardReward { Type = m.Type, Error = Welfare.NotBought, Message = (m.Type == 1 ? "周卡" : "月卡") + "未购买，购买后每日可领取" });

        static void FirstCharge(Conn c, Actor_GetUserFirstCharge m)
        {
            var u = c.User;
            u.LoginDays.Add(DateTime.Today);
            var r = new Actor_GetUserFirstCharge { UserLoginCount = u.LoginDays.Count, UserLoginRewardGetState = u.LoginRewardGot };
            for (int i = 1; i <= 4; i++)
            {
                int price = Welfare.FirstChargePrices[i - 1];
                for (int day = 1; day <= 3; day++)
                    r.Configs.Add(new FirstChargeActConfig { Index = i, Day = day, Price = price, Gold = price * 5000L, Items = { Welfare.Item(100 + day, i * 2) }, GoodId = Welfare.GoodId("首充" + price + "元") });
                r.ChargeTimes.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            c.Send(r);
        }

        static void FirstChargeReward(Conn c, Actor_GetUserFirstChargeReward m) =>
            c.Send(new Actor_GetUserFirstChargeReward { Index = m.Index, Day = m.Day, Error = Welfare.NotBought, Message = "请先购买首充礼包" });

        static void LoginReward(Conn c, Actor_GetLoginReward m)
        {
            var u = c.User;
            var r = new Actor_GetLoginReward();
            if (u.LoginRewardGot) (r.Error, r.Message) = (Welfare.Got, "奖励已领取");
            else if (u.LoginDays.Count < 12) (r.Error, r.Message) = (Welfare.TooEarly, "累计登录12天或累计充值198元才能领取");
            else (u.LoginRewardGot, r.Message) = (true, "领取成功");
            c.Send(r);
        }
    }
}
