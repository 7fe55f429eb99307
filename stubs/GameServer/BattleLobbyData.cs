// Stand-in server: the user's bag as the message the client reads.
using ETHotfix;

namespace GameServer
{
    public static partial class Rules
    {
        static Actor_BagInfo BagOf(UserState u)
        {
            var r = new Actor_BagInfo();
            foreach (var item in u.Items) r.Items.Add(new ItemInfo { ItemId = item.Key, Num = item.Value });
            return r;
        }
    }
}
