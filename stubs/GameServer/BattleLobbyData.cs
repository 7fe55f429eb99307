// Stand-in server rules the battle needs from the lobby's data burst: the cannon list (from CannonState) and the bag.
// The lobby's own rules for these two messages replace this file when the branches are joined.
using ETHotfix;

namespace GameServer
{
    public static partial class Rules
    {
        static void CannonInfo(Conn c, Actor_GetCannonMultipleInfo m)
        {
            var cannon = CannonState.Of(c.User);
            var r = new Actor_GetCannonMultipleInfo();
            for (int id = 1; id <= CannonState.Levels.Length; id++)
                r.CannonMultiples.Add(new CannonMultipleInfo
                {
                    CannonMultipleId = id, Level = CannonState.Levels[id - 1], Name = "火力" + CannonState.Levels[id - 1],
                    IsUnLock = cannon.Unlocked.Contains(id), IsEquip = cannon.Equipped == id
                });
            c.Send(r);
        }

        static void Bag(Conn c, Actor_BagInfo m) => c.Send(BagOf(c.User));

        static Actor_BagInfo BagOf(UserState u)
        {
            var r = new Actor_BagInfo();
            foreach (var item in u.Items) r.Items.Add(new ItemInfo { ItemId = item.Key, Num = item.Value });
            return r;
        }
    }
}
