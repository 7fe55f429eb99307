/*
 * Numbers every window of the game, from None through Win_All, as an int-backed enum. Every value
 * is written out, so a window keeps its number when other members are moved or removed.
 */
using BDFramework;
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using BDFramework.UI;
using LitJson;
using UnityEngine;

namespace BDFramework.UI
{
    /// <summary>
    /// 窗口Enum
    /// </summary>
    public enum WinEnum
    {
        /// <summary>
        /// Zero, so an unset or default WinEnum field reads as None.
        /// </summary>
        None = 0,
        Win_DemoMain = 1,
        Win_Login = 2,
        Win_Lobby = 3,
        Win_LobbyMenu = 4,
        Win_Main = 5,
        Win_SignIn = 6,
        Win_Map = 7,
        Win_Battery = 8,
        Win_Exchange = 9,
        Win_Pocket = 10,
        Win_CannonMultiple = 11,
        Win_Popout = 12,
        Win_Message = 13,
        Win_Email = 14,
        Win_Flying = 15,
        Win_HeroInfos = 16,
        Win_Store = 17,
        Win_DiscountStore = 18,
        Win_Task = 19,
        Win_Get = 20,
        Win_BuyItem = 21,
        Win_FuLi = 22,
        Win_FirstCharge = 23,
        Win_Rank = 24,
        Win_Setting = 25,
        Win_RedPocket = 26,
        Win_Pay = 27,
        Win_Shop = 28,
        Win_Vip = 29,
        Win_Relief = 30,
        Win_Novice = 31,
        Win_Help = 32,
        Win_Game = 33,
        Win_RealName = 34,
        Win_Notice = 35,
        Win_SpecialGet = 36,
        Win_PaoBeiLevelUp = 37,
        Win_PlaneIn = 38,
        Win_YiYuanLiBao = 39,
        Win_DayLimitGift = 40,
        Win_RedPocketEx = 41, //新红包界面
        Win_NewUserActivity = 42, //新用户登录弹窗界面
        Win_Kuang = 43, //矿场道具飞行挖矿界面
        Win_Treasure = 44,
        Win_YaoQianShu = 45,
        Win_JuBaoPen = 46,
        /// <summary>
        /// Highest value. Members run from 0 to 47 without gaps, so a new window placed before this
        /// line can take 47 only if Win_All moves up to 48; otherwise the new window takes 48 after
        /// it.
        /// </summary>
        Win_All = 47
    }
}
