// Stand-in server rules: cannon unlock and equip on the lobby's cannon state.
using ETHotfix;

namespace GameServer
{
    public static partial class Rules
    {
        static void CannonUnLock(Conn c, Actor_CannonMultipleUnLock m)
        {
            var u = c.User;
            var r = new Actor_CannonMultipleUnLock { CannonMultipleId = m.CannonMultipleId };
            long cost = m.CannonMultipleId >= 1 && m.CannonMultipleId <= CannonLevels.Length ? CannonLevels[m.CannonMultipleId - 1] * 2 : 0;
            if (cost == 0 || u.UnlockedCannons.Contains(m.CannonMultipleId) || !u.UnlockedCannons.Contains(m.CannonMultipleId - 1)) { r.Error = 1; r.Message = "请先解锁上一个炮倍"; }
            else if (u.RedDiamond < cost) { r.Error = 2; r.Message = "红钻不足"; }
            else { u.AddRedDiamond(-cost); u.UnlockedCannons.Add(m.CannonMultipleId); }
            c.Send(r);
        }

        static void CannonEquip(Conn c, Actor_CannonMultipleEquip m)
        {
            var r = new Actor_CannonMultipleEquip { CannonMultipleId = m.CannonMultipleId };
            if (!c.User.UnlockedCannons.Contains(m.CannonMultipleId)) { r.Error = 1; r.Message = "炮倍未解锁"; }
            else c.User.EquippedCannon = m.CannonMultipleId;
            c.Send(r);
        }
    }
}
