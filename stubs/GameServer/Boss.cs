// Stand-in server rules for the map's special planes: VIP gates and the world-boss round, boss-help partners, the money
// tree, gold bomb, treasure bowl and treasure chest, boss help bought with gold, relief gold when the gold runs out.
using System;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public int BattleWaves, BossRound = -1, GateHits, JbpScore, JbpFailRate, ReliefCount;
        public DateTime BossUntil, ReliefDay;
    }

    public static partial class Rules
    {
        const int GateHp = 3, BossSeconds = 60;
        /// <summary>One special plane alone every third wave, in turn: a VIP gate (down the middle), the four specials, the three partners.</summary>
        static readonly int[] Specials = { 500, 2000, 2001, 2002, 2003, 503, 504, 505 };
        static readonly string[] SpecialPrefabs = { "heidong", "YaoQianShu", "GoldBaoZhu", "JuBaoPen", "Treasure", "special" };

        /// <summary>The charge that makes the client's VIP table (level² × 50) give the user's VIP level.</summary>
        static int VipCharge(UserState u) => u.VIP * u.VIP * 50;

        static long BossHp(int b) => Math.Max(0, BossMaxHp - World.Accounts.Values.Distinct().Sum(x => x.BossDamage[b]));

        /// <summary>Whether this wave is a special one (then it holds that plane alone); none during a boss round.</summary>
        static bool SpecialWave(UserState u, Actor_NewPlaneGroup group, DateTime now)
        {
            if (now < u.BossUntil) return true;
            if (++u.BattleWaves % 3 != 1) return false;
            int id = Specials[u.BattleWaves / 3 % Specials.Length];
            if (id == 500) id += u.BattleWaves / 3 / Specials.Length % 3;
            if (id > 502 && id < 506 && u.VIP < id - 502) return false;
            string prefab = id < 503 ? "heidong" + (id - 499) : id < 506 ? "special" + (id - 502) : SpecialPrefabs[id - 1999];
            var p = new Actor_NewPlane { PlaneId = id, Level = id == 2001 ? 100 : id < 506 ? (id - 502) * 30 : 50, PlanePrefab = "Prefabs/Plane/" + prefab,
                RouteId = id < 503 ? 5 : World.Random.Next(1, 6), Speed = 30, ObjectId = u.UserId + "-" + ++planeCount };
            double flight = 49 * 0.05 / (p.Speed / 100);
            u.BattlePlanes[p.ObjectId] = new BattlePlane { Info = p, Hp = id < 503 ? GateHp : id < 2000 ? 2 : 3, Until = now.AddSeconds(flight + 5) };
            group.PlaneDatas.Add(new PlaneData { PlaneId = p.PlaneId, PlanePrefab = p.PlanePrefab, RouteId = p.RouteId, Speed = p.Speed, Level = p.Level,
                ObjectId = p.ObjectId, StartTime = now.Ticks, EndTime = now.AddSeconds(flight).Ticks });
            return true;
        }

        /// <summary>Hits on gates (a gate above the user's VIP level takes none), world bosses, partners and the reward planes
        /// 2000/2002/2003; false for the rest (plain planes, 2001).</summary>
        static bool SpecialHit(Conn c, BattlePlane plane, CannonState cannon, Actor_AttackMonster r)
        {
            var u = c.User;
            int id = plane.Info.PlaneId;
            if (id < 500 || id == 2001) return false;
            r.MonsterId = id;
            r.Level = plane.Info.Level;
            if (id <= 502)
            {
                if (u.VIP < id - 499) return true;
                int b = id - 500;
                r.BossActionPercent = (double)(GateHp - --plane.Hp) / GateHp;
                if (plane.Hp > 0) return true;
                u.BattlePlanes.Clear();
                r.IsDead = true;
                r.MonsterId = 1000 + b;
                r.MonsterHp = BossMaxHp;
                r.MonsterVariationHp = BossHp(b);
                r.PerTime = BossSeconds;
                int refresh = (b + 1) * 2 * 3600;
                r.TotalRunTime = DateTime.Now.Date.AddSeconds(((int)DateTime.Now.TimeOfDay.TotalSeconds / refresh + 1) * refresh).ToString("yyyy-MM-dd HH:mm:ss");
                r.RedDiamond = 100000 * (b + 1);
                u.BossRound = b;
                u.BossUntil = DateTime.Now.AddSeconds(4 + BossSeconds);
                int run = u.BattleRun;
                var boss = new Actor_NewPlane { PlaneId = 1000 + b, Level = 1000, PlanePrefab = "Prefabs/Plane/worldboss" + (b + 1), RouteId = 0, Speed = 100,
                    ObjectId = u.UserId + "-" + ++planeCount };
                c.Later(4000, () =>
                {
                    if (u.BattleRun != run) return;
                    u.BattlePlanes[boss.ObjectId] = new BattlePlane { Info = boss, Hp = 1, Until = u.BossUntil };
                    c.Send(boss);
                });
                c.Later(4000 + BossSeconds * 1000, () => EndBoss(c, run, boss.ObjectId));
                return true;
            }
            if (id >= 1000 && id <= 1002)
            {
                int b = id - 1000;
                long before = BossHp(b);
                r.Damage = Math.Min(before, cannon.Level * 1000);
                u.BossDamage[b] += r.Damage;
                u.RedPocketHarm = (int)Math.Min(int.MaxValue, u.RedPocketHarm + r.Damage);
                r.IsOneKill = true;
                r.MonsterHp = BossMaxHp;
                r.MonsterVariationHp = BossHp(b);
                Drop(u, r.DropItems, 1, cannon.Level * 5);
                if (before * 10 / BossMaxHp != r.MonsterVariationHp * 10 / BossMaxHp) Drop(u, r.PercentDropItems, 2, 100 * (b + 1));
                if (r.MonsterVariationHp == 0)
                {
                    r.IsDead = true;
                    Drop(u, r.KillDropItems, 1, cannon.Level * 1000);
                    c.Later(1000, () => EndBoss(c, u.BattleRun, plane.Info.ObjectId));
                }
                return true;
            }
            if (id <= 505)
            {
                if (--plane.Hp > 0) return true;
                var gone = u.BattlePlanes.Where(p => p.Value.Info.Level <= 99 || p.Value == plane).ToList();
                foreach (var p in gone) u.BattlePlanes.Remove(p.Key);
                r.IsOneKill = r.IsDead = true;
                r.Gold = gone.Sum(p => (long)p.Value.Info.Level) * cannon.Level;
                u.Gold += r.Gold;
                return true;
            }
            u.BattlePlanes.Remove(plane.Info.ObjectId);
            r.IsDead = true;
            if (id == 2000)
            {
                var shakes = new ETHotfix.Actor_YaoQianShuReward { CountDown = 5 };
                for (int i = 0; i < 5; i++) shakes.ScoreList.Add((int)cannon.Level * World.Random.Next(5, 21));
                u.Gold += shakes.ScoreList.Sum();
                c.Later(0, () => c.Send(shakes));
            }
            else if (id == 2002)
            {
                u.JbpScore = World.Random.Next(5, 11);
                u.JbpFailRate = 10;
                c.Later(0, () => c.Send(new Actor_JuBaoPenDeath { Score = u.JbpScore, FailRate = u.JbpFailRate, CountDown = 15 }));
            }
            else
            {
                var t = new Actor_TreasureReward { Score = new[] { 2, 3, 5, 8, 10, 20 }[World.Random.Next(6)], CountDown = 10 };
                u.Gold += t.Score * cannon.Level;
                c.Later(0, () => c.Send(t));
            }
            return true;
        }

        static void Drop(UserState u, Google.Protobuf.Collections.RepeatedField<ItemInfo> to, long item, long n)
        {
            to.Add(new ItemInfo { ItemId = item, Num = n });
            u.AddItem(item, n);
        }

        static void EndBoss(Conn c, int run, string objectId)
        {
            var u = c.User;
            if (u.BattleRun != run || u.BossRound < 0) return;
            c.Send(new Actor_PlaneOutOrDie { PlaneId = 1000 + u.BossRound, ObjectId = objectId, IsOut = true });
            u.BattlePlanes.Remove(objectId);
            u.BossRound = -1;
            u.BossUntil = DateTime.Now;
        }

        /// <summary>Treasure bowl: each tap adds 1-5 points unless it bursts (the fail rate grows 10 a tap); cashing out pays score × cannon.</summary>
        static void JuBaoPen(Conn c, Actor_JuBaoPenReward m)
        {
            var u = c.User;
            var r = new Actor_JuBaoPenReward();
            if (m.IsOver || u.JbpScore <= 0)
            {
                r.IsOver = true;
                r.Score = u.JbpScore;
                u.AddGold(u.JbpScore * CannonState.Of(u).Level);
                u.JbpScore = 0;
            }
            else if (World.Random.Next(100) < u.JbpFailRate) { r.IsOver = true; u.JbpScore = 0; }
            else
            {
                u.JbpScore += World.Random.Next(1, 6);
                u.JbpFailRate += 10;
                r.Score = u.JbpScore;
            }
            r.FailRate = u.JbpFailRate;
            c.Send(r);
        }

        /// <summary>A partner costs 20/100/300 × the cannon and needs VIP 1/2/3; it clears the planes and pays 80-120% of the cost.</summary>
        static void BossHelp(Conn c, Actor_GameBossHelp m)
        {
            var u = c.User;
            var r = new Actor_GameBossHelp { BossHelpId = m.BossHelpId };
            long cost = m.BossHelpId >= 1 && m.BossHelpId <= 3 ? new long[] { 20, 100, 300 }[m.BossHelpId - 1] * CannonState.Of(u).Level : 0;
            if (cost == 0) { r.Error = 1; r.Message = "伙伴不存在"; }
            else if (u.VIP < m.BossHelpId) { r.Error = 2; r.Message = "该伙伴需要VIP" + m.BossHelpId + "才能支援哦！"; }
            else if (u.Gold < cost) { r.Error = NoGold; r.Message = "金币不足"; }
            else
            {
                r.Gold = cost * World.Random.Next(80, 121) / 100;
                foreach (var p in u.BattlePlanes.Where(p => p.Value.Info.PlaneId < 1000).Select(p => p.Key).ToList()) u.BattlePlanes.Remove(p);
                u.AddGold(r.Gold - cost);
            }
            c.Send(r);
        }

        /// <summary>When the gold is below the smallest cannon: up to 3 reliefs a day of 3000 gold, 5% more per VIP level.</summary>
        static void Relief(Conn c)
        {
            var u = c.User;
            if (u.ReliefDay != DateTime.Today) { u.ReliefDay = DateTime.Today; u.ReliefCount = 0; }
            if (u.Gold >= CannonState.Levels[0] || u.ReliefCount >= 3) return;
            var r = new Actor_ReliefRewardInfo { Gold = 3000 * (100 + 5 * u.VIP) / 100, TodayGetCount = ++u.ReliefCount, TodayMaxCount = 3 };
            u.AddGold(r.Gold);
            c.Send(r);
        }
    }
}
