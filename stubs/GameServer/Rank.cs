// Stand-in server rules: gold, red-diamond and world-boss ranks over every account, and the bosses' state.
using System;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        /// <summary>Damage dealt to the world bosses 1000, 1001, 1002.</summary>
        public readonly long[] BossDamage = new long[3];
    }

    public static partial class Rules
    {
        const int RankSize = 20, BossMaxHp = 100000000;

        static void Rank(Conn c, Actor_GetRank m)
        {
            var u = c.User;
            var users = World.Accounts.Values.Distinct().ToList();
            var r = new Actor_GetRank { SelfName = u.NickName, SelfGoldAmount = u.Gold, SelfRedDiamondAmount = u.RedDiamond };
            var byGold = users.OrderByDescending(x => x.Gold).Take(RankSize).ToList();
            var byRed = users.OrderByDescending(x => x.RedDiamond).Take(RankSize).ToList();
            r.Gold.AddRange(byGold.Select((x, i) => new RankData { Index = i + 1, UserName = x.NickName, CurrencyType = 1, CurrencyAmount = x.Gold }));
            r.RedDiamond.AddRange(byRed.Select((x, i) => new RankData { Index = i + 1, UserName = x.NickName, CurrencyType = 2, CurrencyAmount = x.RedDiamond }));
            r.SelfGoldIndex = byGold.IndexOf(u) + 1;
            r.SelfRedDiamondIndex = byRed.IndexOf(u) + 1;
            var now = DateTime.Now;
            for (int b = 0; b < 3; b++)
            {
                var hit = users.Where(x => x.BossDamage[b] > 0).OrderByDescending(x => x.BossDamage[b]).ToList();
                r.Boss.AddRange(hit.Take(RankSize).Select((x, i) => new RankData { Index = i + 1, UserName = x.NickName, CurrencyType = 1000 + b, Damage = x.BossDamage[b] }));
                r.SelfBossIndex.Add(users.Count(x => x.BossDamage[b] > u.BossDamage[b]) + 1);
                r.SelfBossDamage.Add(u.BossDamage[b]);
                int refresh = (b + 1) * 2 * 3600;
                var next = now.Date.AddSeconds(((int)now.TimeOfDay.TotalSeconds / refresh + 1) * refresh);
                r.BossDataList.Add(new BossData
                {
                    BossId = 1000 + b, MaxHp = BossMaxHp, CurrentHp = (int)Math.Max(0, BossMaxHp - hit.Sum(x => x.BossDamage[b])),
                    RefreshTime = refresh, RunTime = next.ToString("yyyy-MM-dd HH:mm:ss"), KillerData = new RankData(), LuckyData = new RankData(),
                });
            }
            c.Send(r);
        }
    }
}
