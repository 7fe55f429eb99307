// Stand-in server rules for the windows nothing opens: legacy monsters (Main), heroes (Battery), the 3-box red packet.
using System.Collections.Generic;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public int MonsterLevel = 1;
        public long MonsterIds;
        public readonly HashSet<int> BatteriesUnLocked = new HashSet<int> { 1 };
        public readonly HashSet<int> BatteriesInBattle = new HashSet<int> { 1 };
        /// <summary>Damage toward the red-packet boxes (the battle rules add to it).</summary>
        public int RedPocketHarm;
    }

    public static partial class Rules
    {
        /// <summary>Heroes: id, name, red diamonds to unlock.</summary>
        public static readonly (int Id, string Name, long Cost)[] Batteries = { (1, "战士", 0), (2, "法师", 50), (3, "射手", 20000) };

        /// <summary>Red-packet boxes: damage needed, red-diamond reward range.</summary>
        static readonly (int Condition, int Min, int Max)[] RedPocketBoxes = { (100, 1000, 5000), (500, 5000, 10000), (2000, 10000, 50000) };

        static Monster NextMonster(UserState u, bool boss)
        {
            int level = boss ? u.MonsterLevel * 10 : u.MonsterLevel;
            return new Monster
            {
                MonsterId = ++u.MonsterIds, Level = level, Name = (boss ? "BOSS" : "怪物") + " Lv" + level, HP = level * 100L,
                IsBoos = boss, LiveTime = boss ? 60 : 0, GoodReward = level * 10L
            };
        }

        static void ManualRefreshMonster(Conn c, Actor_ManualRefreshMonster m)
        {
            var r = new Actor_ManualRefreshMonster();
            r.Monsters.Add(NextMonster(c.User, false));
            c.Send(r);
        }

        /// <summary>Sent when a monster has died: the next, one level up.</summary>
        static void NewMonster(Conn c, Actor_NewMonster m)
        {
            c.User.MonsterLevel++;
            var r = new Actor_NewMonster();
            r.Monsters.Add(NextMonster(c.User, false));
            c.Send(r);
        }

        static void AttackBossMonster(Conn c, Actor_AttackBossMonster m)
        {
            var r = new Actor_AttackBossMonster();
            r.Monsters.Add(NextMonster(c.User, true));
            c.Send(r);
        }

        static void BatteryEquip(Conn c, Actor_BatteryEquip m)
        {
            var u = c.User;
            var r = new Actor_BatteryEquip { BatteryId = m.BatteryId, IsInBattle = m.IsInBattle };
            if (!u.BatteriesUnLocked.Contains(m.BatteryId)) { r.Error = 1; r.Message = "请先解锁该英雄"; }
            else if (m.IsInBattle) { u.BatteriesInBattle.Add(m.BatteryId); r.Message = "上阵成功"; }
            else { u.BatteriesInBattle.Remove(m.BatteryId); r.Message = "下阵成功"; }
            c.Send(r);
        }

        static void BatteryUnLock(Conn c, Actor_BatteryUnLock m)
        {
            var u = c.User;
            var r = new Actor_BatteryUnLock { BatteryId = m.BatteryId, IsUnLock = true };
            int i = System.Array.FindIndex(Batteries, b => b.Id == m.BatteryId);
            if (i < 0 || u.BatteriesUnLocked.Contains(m.BatteryId)) { r.Error = 1; r.Message = "无法解锁"; }
            else if (u.RedDiamond < Batteries[i].Cost) { r.Error = 2; r.Message = "红钻不足"; }
            else
            {
                u.AddRedDiamond(-Batteries[i].Cost);
                u.BatteriesUnLocked.Add(m.BatteryId);
                r.Message = "解锁成功";
            }
            c.Send(r);
        }

        static void RedPocketProgress(Conn c, Actor_GetRedPocketProgress m)
        {
            var r = new Actor_GetRedPocketProgress { UserHarm = c.User.RedPocketHarm };
            foreach (var b in RedPocketBoxes)
            {
                var box = new ProtoUserRedPocket { RedPocketCodition = b.Condition };
                box.RedDiamondRewards.Add(b.Min);
                box.RedDiamondRewards.Add(b.Max);
                r.RedPocketConfig.Add(box);
            }
            c.Send(r);
        }

        /// <summary>Opens box RedPocketProgress (1..3): its damage is spent, a reward in its range paid.</summary>
        static void GetRedPocket(Conn c, Actor_GetRedPocket m)
        {
            var u = c.User;
            var r = new Actor_GetRedPocket { RedPocketProgress = m.RedPocketProgress };
            if (m.RedPocketProgress < 1 || m.RedPocketProgress > 3 || u.RedPocketHarm < RedPocketBoxes[m.RedPocketProgress - 1].Condition)
            {
                r.Error = 1;
                r.Message = "进度不足";
            }
            else
            {
                var b = RedPocketBoxes[m.RedPocketProgress - 1];
                u.RedPocketHarm -= b.Condition;
                r.RedPocket = World.Random.Next(b.Min, b.Max + 1);
                u.AddRedDiamond(r.RedPocket);
            }
            c.Send(r);
        }
    }
}
