/*
 * Assigns ushort codes 17001 to 17074 to this game's message names, covering rewards, matching,
 * rooms, monsters, equipment, mail, tasks, sign-in, rank and payment. Each name is fixed to one
 * number. Names that share a stem sit on consecutive codes, for example C2G_GetLobbyMapInfo and
 * G2C_GetLobbyMapInfo. This 17000 block doesn't overlap the 18000, 19000 or 21000 blocks of the
 * other opcode classes, so one number picks out one name across all four.
 */
using ETHotfix;
using LitJson;

namespace ETHotfix
{
	/// <summary>
	/// Codes run from 17001 upward with no gaps, so the next new name takes 17075. As a ushort, a
	/// code can go no higher than 65535.
	/// </summary>
	public static class MeldaVexOpcode
    {
        public const ushort Actor_TreasureReward = 17001;
        public const ushort Actor_JuBaoPenReward = 17002;
        public const ushort Actor_JuBaoPenDeath = 17003;
        public const ushort Actor_YaoQianShuReward = 17004;
        public const ushort Actor_SetRealName_NTT = 17005;
        /// <summary>
        /// The C2G and G2C forms of one stem take adjacent codes with C2G first: 17006 then 17007.
        /// Keep that pairing when adding a stem.
        /// </summary>
        public const ushort C2G_GetLobbyMapInfo = 17006;
        public const ushort G2C_GetLobbyMapInfo = 17007;
        /// <summary>
        /// The _Req and _Back names pair the same way: 17008 then 17009.
        /// </summary>
        public const ushort C2G_StartMatch_Req = 17008;
        public const ushort G2C_StartMatch_Back = 17009;
        /// <summary>
        /// PlusOne and ReduceOne are two separate codes, 17010 and 17011, not one code with a sign.
        /// </summary>
        public const ushort Actor_MeldaVexMatcherPlusOne_NTT = 17010;
        public const ushort Actor_MeldaVexMatcherReduceOne_NTT = 17011;
        public const ushort Actor_GamerEnterRoom_Ntt = 17012;
        public const ushort Actor_GamerExitRoom_Ntt = 17013;
        public const ushort Actor_GamerReady_MeldaVex = 17014;
        public const ushort Actor_GameStartMonster_Ntt = 17015;
        public const ushort Actor_NewMonster = 17016;
        public const ushort Actor_AttackMonster = 17017;
        /// <summary>
        /// Actor_ names with no C2G or G2C partner take one code each, for example 17018 for
        /// Actor_GetBatteryInfo.
        /// </summary>
        public const ushort Actor_GetBatteryInfo = 17018;
        public const ushort Actor_GetCannonMultipleInfo = 17019;
        public const ushort Actor_CannonMultipleUnLock = 17020;
        /// <summary>
        /// Unlock and equip codes exist for both cannon multiples (17020, 17021) and batteries
        /// (17022, 17023), in opposite orders: cannon unlock comes before cannon equip, and battery
        /// unlock before battery equip.
        /// </summary>
        public const ushort Actor_CannonMultipleEquip = 17021;
        public const ushort Actor_BatteryUnLock = 17022;
        public const ushort Actor_BatteryEquip = 17023;
        public const ushort Actor_GetUserMail = 17024;
        public const ushort Actor_UpdateUserGold = 17025;
        public const ushort Actor_UpdateUserRedDiamond = 17026;
        public const ushort Actor_ManualRefreshMonster = 17027;
        public const ushort Actor_AttackBossMonster = 17028;
        public const ushort Actor_GetServerConfig = 17029;
        public const ushort Actor_GetUserTask = 17030;
        public const ushort Actor_FinishTask = 17031;
        public const ushort Actor_GetLivenessReward = 17032;
        public const ushort Actor_OnkeyGetTaskReward = 17033;
        public const ushort Actor_GetSign = 17034;
        public const ushort Actor_GetSignReward = 17035;
        public const ushort Actor_GetRank = 17036;
        public const ushort Actor_GetRedPocketProgress = 17037;
        public const ushort Actor_GetRedPocket = 17038;
        public const ushort Actor_PayNewOrder = 17039;
        public const ushort Actor_GetUserChargeDetails = 17040;
        public const ushort Actor_GetUserFirstCharge = 17041;
        public const ushort Actor_GetUserFirstChargeReward = 17042;
        public const ushort Actor_GetLoginReward = 17043;
        public const ushort Actor_OnlineRewardData = 17044;
        public const ushort Actor_GetOnlineReward = 17045;
        public const ushort Actor_GetUserZhaoCaiInfo = 17046;
        public const ushort Actor_GetZhaoCaiReward = 17047;
        public const ushort Actor_GetUserCunQianBoxInfo = 17048;
        public const ushort Actor_GetUserCardInfo = 17049;
        public const ushort Actor_GetUserCardReward = 17050;
        public const ushort Actor_QueryChargeOrder = 17051;
        public const ushort Actor_ReliefRewardInfo = 17052;
        public const ushort Actor_DayVipRewardInfo = 17053;
        public const ushort Actor_GlobalMessage = 17054;
        public const ushort Actor_NewPlane = 17055;
        public const ushort Actor_NewPlaneGroup = 17056;
        public const ushort Actor_PlaneOutOrDie = 17057;
        public const ushort Actor_PlaneClear = 17058;
        public const ushort Actor_StartMapRefresh = 17059;
        public const ushort Actor_ExitMapRefresh = 17060;
        public const ushort Actor_GameBossHelp = 17061;
        public const ushort Actor_PaoTaiUnLockPercent = 17062;
        public const ushort Actor_GetUserMailReward = 17063;
        public const ushort Actor_RemoveUserMail = 17064;
        public const ushort Actor_ShowKuangData = 17065;
        public const ushort Actor_BuyKuang = 17066;
        public const ushort Actor_SellKuang = 17067;
        /// <summary>
        /// The Ex variants 17068 and 17069 are separate codes from Actor_GetRedPocketProgress 17037
        /// and Actor_GetRedPocket 17038, so the two sets can be told apart by number.
        /// </summary>
        public const ushort Actor_GetRedPocketProgressEx = 17068;
        public const ushort Actor_GetRedPocketEx = 17069;
        public const ushort Actor_GetNewUserActivity = 17070;
        public const ushort Actor_GetNewUserActivityReward = 17071;
        public const ushort Actor_NewUserActivityCash = 17072;
        public const ushort Actor_NewUserActivityRewardNotify = 17073;
        /// <summary>
        /// Last and highest code in the block, 17074.
        /// </summary>
        public const ushort Actor_IOSPayReceiptData = 17074;
    }
}
