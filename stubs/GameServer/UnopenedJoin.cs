// Stand-in answers the unopened windows read but other areas own (battery/cannon info, cannon unlock/equip, bag): kept minimal until joined.
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public int CannonUnLocked = 1, CannonEquipped = 1;
    }

    public static partial class Rules
    {
        static readonly long[] CannonLevels = { 1, 10, 50, 100, 500 };

        static void BatteryInfo(Conn c, Actor_GetBatteryInfo m)
        {
            var r = new Actor_GetBatteryInfo();
            foreach (var b in Batteries)
                r.Batterys.Add(new ETHotfix.BatteryInfo
                {
                    BatteryId = b.Id, NickName = b.Name, PrefabPath = b.Id.ToString(), Picture = b.Id.ToString(), UnLockRedDiamond = b.Cost,
                    IsUnLock = c.User.BatteriesUnLocked.Contains(b.Id), IsInBattle = c.User.BatteriesInBattle.Contains(b.Id)
                });
            c.Send(r);
        }

        static void CannonInfo(Conn c, Actor_GetCannonMultipleInfo m)
        {
            var r = new Actor_GetCannonMultipleInfo();
            for (int i = 1; i <= CannonLevels.Length; i++)
                r.CannonMultiples.Add(new CannonMultipleInfo
                {
                    CannonMultipleId = i, Level = CannonLevels[i - 1], Name = CannonLevels[i - 1] + "倍", PrefabPath = i.ToString(), Quality = i,
                    UnLockRedDiamond = i * 10, IsUnLock = i <= c.User.CannonUnLocked, IsEquip = i == c.User.CannonEquipped
                });
            c.Send(r);
        }

        static void CannonUnLock(Conn c, Actor_CannonMultipleUnLock m)
        {
            var u = c.User;
            var r = new Actor_CannonMultipleUnLock { CannonMultipleId = m.CannonMultipleId };
            if (m.CannonMultipleId != u.CannonUnLocked + 1 || m.CannonMultipleId > CannonLevels.Length) { r.Error = 1; r.Message = "请先解锁上一个炮倍"; }
            else if (u.RedDiamond < m.CannonMultipleId * 10) { r.Error = 2; r.Message = "红钻不足"; }
            else { u.AddRedDiamond(-m.CannonMultipleId * 10); u.CannonUnLocked++; }
            c.Send(r);
        }

        static void CannonEquip(Conn c, Actor_CannonMultipleEquip m)
        {
            var r = new Actor_CannonMultipleEquip { CannonMultipleId = m.CannonMultipleId };
            if (m.CannonMultipleId < 1 || m.CannonMultipleId > c.User.CannonUnLocked) { r.Error = 1; r.Message = "炮倍未解锁"; }
            else c.User.CannonEquipped = m.CannonMultipleId;
            c.Send(r);
        }

        static void BagInfo(Conn c, Actor_BagInfo m)
        {
            var r = new Actor_BagInfo();
            foreach (var item in c.User.Items) r.Items.Add(new ItemInfo { ItemId = item.Key, Num = item.Value });
            c.Send(r);
        }
    }
}
