/*
 * Gives ushort codes 18001 to 18029 to the names of shared data models such as User, Monster,
 * BatteryInfo and ItemInfo. One notification name, C2G_ReturnLobby_Ntt, sits in the same run.
 */
using ETHotfix;
using LitJson;

namespace ETHotfix
{
    /// <summary>
    /// Consecutive from 18001 with no gaps, so the next name takes 18030. The block doesn't overlap
    /// MeldaVexOpcode's 17000 one.
    /// </summary>
    public static class CommonModelOpcode
    {
        public const ushort User = 18001;
        public const ushort Commodity = 18002;
        public const ushort SignInAward = 18003;
        public const ushort UserSingInState = 18004;
        public const ushort MatchRoomConfig = 18005;
        public const ushort MatchPlayerInfo = 18006;
        public const ushort GamerInfo = 18007;
        public const ushort LobbyMapInfo = 18008;
        public const ushort Monster = 18009;
        public const ushort CannonMultipleInfo = 18010;
        public const ushort BatteryInfo = 18011;
        /// <summary>
        /// The only C2G_ name in this block, and it has no G2C partner here.
        /// </summary>
        public const ushort C2G_ReturnLobby_Ntt = 18012;
        public const ushort ProtoUserMail = 18013;
        public const ushort ItemInfo = 18014;
        public const ushort ExchangeInfo = 18015;
        public const ushort GetGoodsOne = 18016;
        public const ushort ProtoUserTask = 18017;
        public const ushort ProtoUserSign = 18018;
        public const ushort RankData = 18019;
        public const ushort ProtoUserRedPocket = 18020;
        public const ushort FirstChargeActConfig = 18021;
        public const ushort UserFirstChargeState = 18022;
        public const ushort OnlineRewardData = 18023;
        public const ushort VipData = 18024;
        public const ushort CardData = 18025;
        public const ushort MonsterConfigData = 18026;
        public const ushort BossData = 18027;
        public const ushort PlaneData = 18028;
        public const ushort NewUserActivityData = 18029;
    }

}
