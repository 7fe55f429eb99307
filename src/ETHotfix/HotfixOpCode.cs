/*
 * Assigns ushort codes 19001 to 19037 to login, gate, ping, reload, player-info and account-status
 * message names. A request and its reply usually sit on consecutive codes with the outgoing name
 * first, for example C2R_Login 19004 then R2C_Login 19005.
 */
using ETHotfix;
using LitJson;

namespace ETHotfix
{
    /// <summary>
    /// Consecutive from 19001, so the next new name takes 19038.
    /// </summary>
    public static class HotfixOpcode
    {
        public const ushort RoomInfo = 19001;
        public const ushort TopUpRecord = 19002;
        public const ushort C2G_Heartbeat = 19003;
        public const ushort C2R_Login = 19004;
        public const ushort R2C_Login = 19005;
        public const ushort C2G_LoginGate = 19006;
        public const ushort G2C_LoginGate = 19007;
        public const ushort G2C_TestHotfixMessage = 19008;
        public const ushort C2M_TestActorRequest = 19009;
        public const ushort M2C_TestActorResponse = 19010;
        public const ushort PlayerInfo = 19011;
        public const ushort C2G_PlayerInfo = 19012;
        public const ushort G2C_PlayerInfo = 19013;
        public const ushort A0003_LoginGate_C2G = 19014;
        public const ushort A0003_LoginGate_G2C = 19015;
        public const ushort A0002_Login_C2R = 19016;
        public const ushort A0002_Login_R2C = 19017;
        public const ushort A0001_Register_C2R = 19018;
        public const ushort A0001_Register_R2C = 19019;
        /// <summary>
        /// A1001_GetUserInfo_C2G (19020) and its G2C partner (19022) are not adjacent, because
        /// BagInfo takes 19021 between them. So a pair can't be assumed to be n and n+1.
        /// </summary>
        public const ushort A1001_GetUserInfo_C2G = 19020;
        public const ushort BagInfo = 19021;
        public const ushort A1001_GetUserInfo_G2C = 19022;
        public const ushort C2M_Reload = 19023;
        public const ushort M2C_Reload = 19024;
        public const ushort C2R_Ping = 19025;
        public const ushort R2C_Ping = 19026;
        public const ushort C2R_CommonLogin = 19027;
        public const ushort R2C_CommonLogin = 19028;
        public const ushort C2G_GateLogin = 19029;
        public const ushort G2C_GateLogin = 19030;
        public const ushort Actor_UserGetGoods = 19031;
        public const ushort Actor_UserOnLine = 19032;
        public const ushort Actor_UserOffline = 19033;
        public const ushort Actor_CompelAccount = 19034;
        /// <summary>
        /// The UploadingLocationIp stem has three codes, 19035 to 19037, under the C2G, G2U and S2C
        /// prefixes.
        /// </summary>
        public const ushort C2G_UploadingLocationIp = 19035;
        public const ushort G2U_UploadingLocationIp = 19036;
        public const ushort S2C_UploadingLocationIp = 19037;
    }
}
