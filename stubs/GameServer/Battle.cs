// Stand-in server rules for playing a map: plane waves pushed while the user is in a map, hits and kills paid in
// gold, cannon multiples (equip, unlock progress, unlock) and the battle items.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    /// <summary>A user's cannon multiples: ids 1-6 with these levels; unlocking needs progress (gold paid on hits).</summary>
    public class CannonState
    {
        public static readonly long[] Levels = { 10, 100, 500, 1000, 5000, 10000 };
        UserState user;
        public HashSet<int> Unlocked => user.UnlockedCannons;
        public int Equipped { get { return user.EquippedCannon; } set { user.EquippedCannon = value; } }
        public long Progress { get { return user.CannonProgress; } set { user.CannonProgress = value; } }

        public static CannonState Of(UserState u) => new CannonState { user = u };
        public long Level => Levels[Equipped - 1];
        public int Next => Unlocked.Max() + 1;
    }

    public class BattlePlane
    {
        public Actor_NewPlane Info;
        public int Hp;
        public DateTime Until;
    }

    public partial class UserState
    {
        public int BattleMap, BattleRun, BattleKills;
        public DateTime BattleFrozenUntil;
        public readonly Dictionary<string, BattlePlane> BattlePlanes = new Dictionary<string, BattlePlane>();
    }

    public static partial class Rules
    {
        const int NoGold = 300101;
        static readonly int[] PlaneLevels = { 2, 3, 4, 5, 6, 8, 10, 12, 15 };
        static readonly long[] ItemSeconds = { 10, 5, 10, 10 };
        static long planeCount;

        static void StartMap(Conn c, Actor_StartMapRefresh m)
        {
            var u = c.User;
            u.BattleMap = m.MapType;
            u.BattlePlanes.Clear();
            int run = ++u.BattleRun;
            Wave(c, run);
            UnlockPercent(c, CannonState.Of(u), 0);
            Relief(c);
        }

        static void ExitMap(Conn c, Actor_ExitMapRefresh m)
        {
            c.User.BattleMap = 0;
            c.User.BattleRun++;
            c.User.BattlePlanes.Clear();
        }

        /// <summary>Every 4 s while in the map (none while frozen): a group of 3 planes starting 1.3 s apart.</summary>
        static void Wave(Conn c, int run)
        {
            var u = c.User;
            if (u.BattleRun != run || u.BattleMap == 0) return;
            var now = DateTime.Now;
            foreach (var gone in u.BattlePlanes.Where(p => p.Value.Until < now).Select(p => p.Key).ToList()) u.BattlePlanes.Remove(gone);
            var group = new Actor_NewPlaneGroup { ServerTime = now.Ticks };
            bool special = now < u.BattleFrozenUntil || SpecialWave(u, group, now);
            for (int i = 0; i < 3 && !special; i++)
            {
                int level = PlaneLevels[World.Random.Next(PlaneLevels.Length)];
                var start = now.AddSeconds(1.3 * i);
                var p = new Actor_NewPlane
                {
                    PlaneId = level, Level = level, PlanePrefab = "Prefabs/Plane/" + level, RouteId = World.Random.Next(1, 6),
                    Speed = World.Random.Next(30, 51), ObjectId = u.UserId + "-" + ++planeCount
                };
                double flight = 49 * 0.05 / (p.Speed / 100);
                u.BattlePlanes[p.ObjectId] = new BattlePlane { Info = p, Hp = 1 + level / 5, Until = start.AddSeconds(flight + 5) };
                group.PlaneDatas.Add(new PlaneData
                {
                    PlaneId = p.PlaneId, PlanePrefab = p.PlanePrefab, RouteId = p.RouteId, Speed = p.Speed, Level = p.Level,
                    ObjectId = p.ObjectId, StartTime = start.Ticks, EndTime = start.AddSeconds(flight).Ticks
                });
            }
            if (group.PlaneDatas.Count > 0) c.Send(group);
            c.Later(4000, () => Wave(c, run));
        }

        /// <summary>A hit costs the equipped cannon's level; a plane falls when its hit points run out and pays its level times that.</summary>
        static void Attack(Conn c, Actor_AttackMonster m)
        {
            var u = c.User;
            var cannon = CannonState.Of(u);
            var r = new Actor_AttackMonster { PlaneObjectId = m.PlaneObjectId };
            if (u.Gold < cannon.Level)
            {
                r.Error = NoGold;
                r.Message = "金币不足";
                c.Send(r);
                u.AddGold(0);
                Relief(c);
                return;
            }
            u.Gold -= cannon.Level;
            u.CountShot(u.BattleMap == 2, cannon.Level);
            u.RedPocketHarm += (int)cannon.Level;
            if (!u.BattlePlanes.TryGetValue(m.PlaneObjectId, out var plane))
            {
                r.Error = 1;
                r.Message = "敌机已离开";
            }
            else if (!SpecialHit(c, plane, cannon, r))
            {
                r.MonsterId = plane.Info.PlaneId;
                r.Level = plane.Info.Level;
                r.Damage = 1;
                r.MonsterHp = 1 + plane.Info.Level / 5;
                r.MonsterVariationHp = --plane.Hp;
                if (plane.Hp <= 0)
                {
                    u.BattlePlanes.Remove(m.PlaneObjectId);
                    r.IsOneKill = r.IsDead = true;
                    r.Gold = plane.Info.Level * cannon.Level;
                    u.Gold += r.Gold;
                    if (++u.BattleKills % 3 == 0)
                    {
                        var card = new ItemInfo { ItemId = 101 + (u.BattleKills / 3 - 1) % 4, Num = 1 };
                        r.DropItems.Add(card);
                        u.AddItem(card.ItemId, 1);
                        c.Send(BagOf(u));
                    }
                }
            }
            c.Send(r);
            u.AddGold(0);
            Relief(c);
            UnlockPercent(c, cannon, cannon.Level);
        }

        /// <summary>Adds the gold paid on a hit to the progress toward the next cannon and sends it; nothing once all are unlocked.</summary>
        static void UnlockPercent(Conn c, CannonState cannon, long paid)
        {
            if (cannon.Next > CannonState.Levels.Length) return;
            cannon.Progress += paid;
            long next = CannonState.Levels[cannon.Next - 1];
            c.Send(new Actor_PaoTaiUnLockPercent { NextLevel = (int)next, CurrentDamage = cannon.Progress, FocusDamage = next });
        }

        static void Equip(Conn c, Actor_CannonMultipleEquip m)
        {
            var cannon = CannonState.Of(c.User);
            var r = new Actor_CannonMultipleEquip { CannonMultipleId = m.CannonMultipleId };
            if (cannon.Unlocked.Contains(m.CannonMultipleId)) cannon.Equipped = m.CannonMultipleId;
            else
            {
                r.Error = 1;
                r.Message = "该炮台尚未解锁";
            }
            c.Send(r);
        }

        /// <summary>The next cannon unlocks once the progress reaches its level; the progress starts again.</summary>
        static void Unlock(Conn c, Actor_CannonMultipleUnLock m)
        {
            var cannon = CannonState.Of(c.User);
            var r = new Actor_CannonMultipleUnLock { CannonMultipleId = m.CannonMultipleId };
            if (m.CannonMultipleId != cannon.Next || m.CannonMultipleId > CannonState.Levels.Length)
            {
                r.Error = 1;
                r.Message = "请先解锁上一级炮台";
            }
            else if (cannon.Progress < CannonState.Levels[m.CannonMultipleId - 1])
            {
                r.Error = 2;
                r.Message = "解锁进度不足";
            }
            else
            {
                cannon.Unlocked.Add(m.CannonMultipleId);
                cannon.Progress = 0;
            }
            c.Send(r);
        }

        /// <summary>Takes the items from the bag and answers how many seconds the effect lasts.</summary>
        static void UseItem(Conn c, Actor_UseItem m)
        {
            var u = c.User;
            var r = new Actor_UseItem { ItemId = m.ItemId, Num = m.Num };
            long have = u.Items.GetValueOrDefault(m.ItemId);
            if (m.ItemId < 101 || m.ItemId > 104 || m.Num <= 0 || have < m.Num)
            {
                r.Error = 1;
                r.Message = "道具不足";
                c.Send(r);
                return;
            }
            u.Items[m.ItemId] = have - m.Num;
            r.Value = ItemSeconds[m.ItemId - 101];
            r.Message = "使用成功";
            if (m.ItemId == 102)
            {
                u.BattleFrozenUntil = DateTime.Now.AddSeconds(r.Value);
                foreach (var p in u.BattlePlanes.Values) p.Until = p.Until.AddSeconds(r.Value);
            }
            c.Send(r);
        }
    }
}
