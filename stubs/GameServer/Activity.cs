// Stand-in server rules: the new-user activity, the red packet opened by shots (Ex) and the mine field.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public DateTime ActivityStart;
        public readonly HashSet<DateTime> LoginDays = new HashSet<DateTime>();
        public readonly HashSet<long> ActivityClaimed = new HashSet<long>();
        public long ActivityExp;
        public int ActivityRedPacket;
        public int TotalFireCount;
        public int Mines;

        public int ActivityLevel => Rules.ActivityConfig.Where(a => a.Level > 0 && ActivityExp >= a.Exp).Select(a => a.Level).DefaultIfEmpty(0).Max();

        /// <summary>A shot that hit (Actor_AttackMonster): counts for the red packet in the red-packet map and gives activity exp.</summary>
        public void CountShot(bool redPacketMap, long exp)
        {
            if (redPacketMap && TotalFireCount < 10000 + VIP * 10000) TotalFireCount++;
            int level = ActivityLevel;
            ActivityExp += exp;
            if (ActivityLevel > level) Conn?.Send(new Actor_NewUserActivityRewardNotify { HasRedPacket = true });
        }
    }

    public static partial class Rules
    {
        /// <summary>The activity's rewards (元): levels reached by exp, login days, and goals this stand-in doesn't track; the first
        /// login day alone reaches the smallest cash-out (1000).</summary>
        public static NewUserActivityData[] ActivityConfig => new[]
        {
            new NewUserActivityData { NewUserActivityConfigId = 1, Level = 1, Exp = 1000, RedPacket = 500 },
            new NewUserActivityData { NewUserActivityConfigId = 2, Level = 2, Exp = 5000, RedPacket = 1000 },
            new NewUserActivityData { NewUserActivityConfigId = 3, Level = 3, Exp = 20000, RedPacket = 2000 },
            new NewUserActivityData { NewUserActivityConfigId = 66, LoginDay = 1, RedPacket = 1000 },
            new NewUserActivityData { NewUserActivityConfigId = 67, LoginDay = 3, RedPacket = 1000 },
            new NewUserActivityData { NewUserActivityConfigId = 68, LoginDay = 7, RedPacket = 2000 },
            new NewUserActivityData { NewUserActivityConfigId = 80, KillBossCount = 1, RedPacket = 500 },
            new NewUserActivityData { NewUserActivityConfigId = 81, TotalTaskFinishCount = 3, RedPacket = 500 },
            new NewUserActivityData { NewUserActivityConfigId = 82, ClearDayGiftCount = 3, RedPacket = 500 },
        };

        static string ActivityDate(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss");

        static int ActivityValue(UserState u, NewUserActivityData a) => a.Level > 0 ? u.ActivityLevel : a.LoginDay > 0 ? u.LoginDays.Count : 0;

        static int ActivityGoal(NewUserActivityData a) => new[] { a.Level, a.LoginDay, a.KillBossCount, a.TotalTaskFinishCount, a.ClearDayGiftCount }.Max();

        static void NewUserActivity(Conn c, Actor_GetNewUserActivity m)
        {
            var u = c.User;
            if (u.ActivityStart == default) u.ActivityStart = DateTime.Now;
            u.LoginDays.Add(DateTime.Today);
            var r = new Actor_GetNewUserActivity { Level = u.ActivityLevel, Exp = u.ActivityExp, RedPacket = u.ActivityRedPacket, ExpiredTime = ActivityDate(u.ActivityStart.AddDays(7)) };
            foreach (var a in ActivityConfig)
            {
                a.CurrentValue = ActivityValue(u, a);
                a.IsGet = u.ActivityClaimed.Contains(a.NewUserActivityConfigId);
                r.NewUserActivitys.Add(a);
            }
            c.Send(r);
        }

        static void NewUserActivityReward(Conn c, Actor_GetNewUserActivityReward m)
        {
            var u = c.User;
            var a = ActivityConfig.FirstOrDefault(x => x.NewUserActivityConfigId == m.NewUserActivityId);
            var r = new Actor_GetNewUserActivityReward { Level = m.Level, LoginDay = m.LoginDay, NewUserActivityId = m.NewUserActivityId };
            if (a == null || ActivityValue(u, a) < ActivityGoal(a)) { r.Error = 1; r.Message = "还没有达到领取条件"; }
            else if (!u.ActivityClaimed.Add(a.NewUserActivityConfigId)) { r.Error = 2; r.Message = "已经领取过了"; }
            else
            {
                u.ActivityRedPacket += a.RedPacket;
                r.Message = "领取成功，获得" + a.RedPacket + "元红包";
            }
            c.Send(r);
        }

        static void NewUserActivityCash(Conn c, Actor_NewUserActivityCash m)
        {
            var u = c.User;
            var r = new Actor_NewUserActivityCash { Price = m.Price };
            if (m.Price <= 0 || u.ActivityRedPacket < m.Price) { r.Error = 1; r.Message = "红包余额不足" + m.Price + "元"; }
            else
            {
                u.ActivityRedPacket -= m.Price;
                r.Message = "提现" + m.Price + "元已提交，请等待审核";
            }
            c.Send(r);
        }

        static void RedPocketProgressEx(Conn c, Actor_GetRedPocketProgressEx m) => c.Send(new Actor_GetRedPocketProgressEx { TotalFireCount = c.User.TotalFireCount });

        static void RedPocketEx(Conn c, Actor_GetRedPocketEx m)
        {
            var u = c.User;
            var r = new Actor_GetRedPocketEx { RedPocketProgress = m.RedPocketProgress };
            if (m.RedPocketProgress != 1 && m.RedPocketProgress != 10) { r.Error = 1; r.Message = "参数错误"; }
            else if (m.RedPocketProgress == 10 && u.VIP < 3) { r.Error = 2; r.Message = "该功能VIP3才可以开启哦~"; }
            else if (u.TotalFireCount < 200 * m.RedPocketProgress) { r.Error = 3; r.Message = "满" + 200 * m.RedPocketProgress + "炮才可以开启"; }
            else
            {
                u.TotalFireCount -= 200 * m.RedPocketProgress;
                for (int i = 0; i < m.RedPocketProgress; i++) r.RedPocket += World.Random.Next(100, 1000);
                u.AddRedDiamond(r.RedPocket);
            }
            c.Send(r);
        }

        /// <summary>The mine field, shared by all: the gold pool and the ores left (red, yellow, blue, green), each ore's value; stone is the rest.</summary>
        static long kuangPool = 1000000;
        static readonly int[] oreLeft = { 10, 50, 100, 200 };
        static readonly long[] oreValue = { 30000, 15000, 8000, 4000, 500 };
        static readonly int[] oreChance = { 5, 10, 20, 30 };
        const long KuangPrice = 10000;

        static void ShowKuang(Conn c, Actor_ShowKuangData m)
        {
            var now = ActivityDate(DateTime.Now);
            var r = new Actor_ShowKuangData
            {
                KuangPool = kuangPool, CurrentTime = now, OpenTime = now,
                Red = oreValue[0], RedSum = oreLeft[0], Yellow = oreValue[1], YellowSum = oreLeft[1],
                Blue = oreValue[2], BlueSum = oreLeft[2], Green = oreValue[3], GreenSum = oreLeft[3], Stone = oreValue[4]
            };
            r.UserKuangList.AddRange(Enumerable.Repeat(1, c.User.Mines));
            c.Send(r);
        }

        static void BuyKuang(Conn c, Actor_BuyKuang m)
        {
            var u = c.User;
            var r = new Actor_BuyKuang();
            if (u.Gold < KuangPrice) { r.Error = 1; r.Message = "金币不足，购买矿需要" + KuangPrice + "金币"; }
            else
            {
                u.AddGold(-KuangPrice);
                kuangPool += KuangPrice;
                u.Mines++;
                r.Message = "购买成功";
            }
            r.UserKuangList.AddRange(Enumerable.Repeat(1, u.Mines));
            c.Send(r);
        }

        static void SellKuang(Conn c, Actor_SellKuang m)
        {
            var u = c.User;
            var r = new Actor_SellKuang();
            if (u.Mines == 0) { r.Error = 1; r.Message = "没有可出售的矿"; c.Send(r); return; }
            var count = new int[5];
            for (; u.Mines > 0; u.Mines--)
            {
                int roll = World.Random.Next(100), ore = 0;
                while (ore < 4 && (roll -= oreChance[ore]) >= 0) ore++;
                if (ore < 4 && oreLeft[ore] == 0) ore = 4;
                if (ore < 4) oreLeft[ore]--;
                count[ore]++;
            }
            long Value(int ore) => count[ore] * oreValue[ore];
            r.RedSum = count[0]; r.Red = Value(0); r.YellowSum = count[1]; r.Yellow = Value(1);
            r.BlueSum = count[2]; r.Blue = Value(2); r.GreenSum = count[3]; r.Green = Value(3);
            r.StoneSum = count[4]; r.Stone = Value(4);
            r.AllSellGold = Math.Min(kuangPool, Enumerable.Range(0, 5).Sum(Value));
            kuangPool -= r.AllSellGold;
            u.AddGold(r.AllSellGold);
            c.Send(r);
        }
    }
}
