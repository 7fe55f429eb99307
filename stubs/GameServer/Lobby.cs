// Stand-in server rules for the lobby: the match's data burst (config, bag, batteries, cannons), real name and the global marquee.
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public HashSet<int> UnlockedCannons = new HashSet<int> { 1 };
        public int EquippedCannon = 1;
        /// <summary>Gold paid on hits since the last unlock: the unlock progress.</summary>
        public long CannonProgress;
        public bool GotStarterCards;
    }

    public static partial class Rules
    {
        const int RealNameInvalid = 300101;

        static void Ready(Conn c, Actor_GamerReady_MeldaVex m) =>
            c.Later(1500, () =>
            {
                var info = new Actor_GlobalMessage { Info = "欢迎 " + c.User.NickName + " 来到游戏，祝您好运连连！" };
                foreach (var u in World.Accounts.Values.Where(u => u.Conn != null)) u.Conn.Send(info);
            });

        static void ServerConfig(Conn c, Actor_GetServerConfig m)
        {
            var r = new Actor_GetServerConfig
            {
                GameId = "1007",
                ListAddress = "http://" + Program.HttpAddress + "/Product/list",
                OrderAddress = "http://" + Program.HttpAddress + "/mOrder/UnifiedOrder",
            };
            for (int level = 1; level <= 9; level++)
                r.VipInfo.Add(new VipData
                {
                    Level = level, Price = level * level * 50,
                    Description = $"每日签到奖励提升{level * 10}%;救济金提升{level * 5}%;专属VIP{level}头像框" + (level >= 5 ? ";专属客服" : ""),
                });
            c.Send(r);
        }

        static void Bag(Conn c, Actor_BagInfo m)
        {
            var u = c.User;
            if (!u.GotStarterCards)
            {
                u.GotStarterCards = true;
                for (int id = 101; id <= 104; id++) u.AddItem(id, 3);
            }
            c.Send(BagOf(u));
        }

        static void BatteryInfo(Conn c, Actor_GetBatteryInfo m)
        {
            var r = new Actor_GetBatteryInfo();
            foreach (var b in Batteries)
                r.Batterys.Add(new BatteryInfo
                {
                    BatteryId = b.Id, NickName = b.Name, PrefabPath = b.Id.ToString(), Picture = b.Id.ToString(), UnLockRedDiamond = b.Cost,
                    IsUnLock = c.User.BatteriesUnLocked.Contains(b.Id), IsInBattle = c.User.BatteriesInBattle.Contains(b.Id)
                });
            c.Send(r);
        }

        static void Cannons(Conn c, Actor_GetCannonMultipleInfo m) => c.Send(CannonInfo(c.User));

        /// <summary>The cannon multiples 1..6 with the user's unlocked and equipped state (the battle rules send it again after a change).</summary>
        public static Actor_GetCannonMultipleInfo CannonInfo(UserState u)
        {
            var r = new Actor_GetCannonMultipleInfo();
            for (int id = 1; id <= CannonState.Levels.Length; id++)
                r.CannonMultiples.Add(new CannonMultipleInfo
                {
                    CannonMultipleId = id, Level = CannonState.Levels[id - 1], Name = CannonState.Levels[id - 1] + "倍", PrefabPath = CannonState.Levels[id - 1].ToString(),
                    Quality = id, UnLockRedDiamond = (int) CannonState.Levels[id - 1] * 2, IsUnLock = u.UnlockedCannons.Contains(id), IsEquip = u.EquippedCannon == id,
                });
            return r;
        }

        static void RealName(Conn c, Actor_SetRealName_NTT m)
        {
            var r = new Actor_SetRealName_NTT { Name = m.Name, Number = m.Number };
            if (string.IsNullOrWhiteSpace(m.Name) || string.IsNullOrWhiteSpace(m.Number)) r.Error = RealNameInvalid;
            else c.User.IsRealName = true;
            c.Send(r);
        }
    }
}
