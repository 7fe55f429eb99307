/*
 * Ids the windows use: item ids, novice steps, the VIP level that opens a feature.
 */
namespace ETHotfix
{
    public enum ItemIdType
    {
        FrenzyCard = 101,
        FreezeCard = 102,
        LockCard = 104,
    }

    public enum ItemKey
    {
        Gold = 1,
        RedDiamond = 2,
        Liveness = 5,
    }

    public static class ItemID
    {
        public const int RedPocket = 2;
    }

    public enum NoviceStepType
    {
        RedPocketLevel9 = 9,
        RedPocketLevel10 = 10,
    }

    public static class NoviceStepEnum
    {
        public const int 步骤13 = 13;
    }

    public enum VIPOpenType
    {
        RedPocket = 3,
    }
}
