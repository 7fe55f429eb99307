/*
 * Lists the in-game messages that carry server replies, notifications and local events to
 * listeners, as an int-backed enum running from 0 to 75. Many members share a stem with an opcode
 * name, for example AttackMonster and Actor_AttackMonster. Their numbers are unrelated, though:
 * this enum counts from 0 while those codes start at 17001, so the two can't be converted into
 * each other by value.
 */
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using LitJson;
using ETModel;
using ETHotfix;

namespace ETHotfix
{
    /// <summary>
    /// Values are explicit and contiguous, so removing or reordering a member leaves the others'
    /// numbers unchanged, and a new member should take 76. ChangeWindow is 5 here but 1 in WinMsg,
    /// so casting across enums picks the wrong member: (WinMsg)Msg.ChangeWindow gives ShowGetItem,
    /// because WinMsg's value 5 is ShowGetItem. UpdateGold is 0, so a default Msg reads as
    /// UpdateGold rather than as no message.
    /// </summary>
    public enum Msg
    {
        //=====监听事件=====
        /// <summary>
        /// 更新帐号金币
        /// </summary>
        UpdateGold = 0,
        /// <summary>
        /// 更新帐号红钻
        /// </summary>
        UpdateRedDiamond = 1,
        /// <summary>
        /// 房间配置
        /// </summary>
        LobbyMaps = 2,
        /// <summary>
        /// 获取炮管信息
        /// </summary>
        CannonMultipleInfos = 3,
        /// <summary>
        /// 当前玩家的炮台信息
        /// </summary>
        BatteryInfo = 4,
        /// <summary>
        /// 改变窗口 eg. 参数(true->隐藏原窗口, false-> 直接打开新窗口)
        /// </summary>
        ChangeWindow = 5,
        /// <summary>
        /// 获取邮件
        /// </summary>
        Emails = 6,
        /// <summary>
        /// 攻击鱼
        /// </summary>
        AttackMonster = 7,
        /// <summary>
        /// 自动刷新新怪物
        /// </summary>
        AutoRefreshMonster = 8,
        /// <summary>
        /// 手动刷新新怪物
        /// </summary>
        ManualRefreshMonster = 9,
        /// <summary>
        /// 解锁炮管 -> 个人*
        /// </summary>
        UnLockCannonMultiple = 10,
        /// <summary>
        /// 装备炮管 -> 个人*
        /// </summary>
        EquipCannonMultiple = 11,
        /// <summary>
        /// 解锁炮台 -> 个人*
        /// </summary>
        UnLockBattery = 12,
        /// <summary>
        /// 装备炮台 -> 个人*
        /// </summary>
        EquipBattery = 13,
        /// <summary>
        /// 英雄改变武器
        /// </summary>
        HeroChageWeapon = 14,
        /// <summary>
        /// 自动开启攻击状态改变
        /// </summary>
        AutoAttackChange = 15,
        /// <summary>
        /// 道具使用请求
        /// </summary>
        UseItem = 16,
        /// <summary>
        /// 炮台炮管状态发生改变
        /// </summary>
        BatteryOrCannonChange = 17,
        /// <summary>
        /// 获取服务器配置表
        /// </summary>
        Actor_GetServerConfig = 18,
        /// <summary>
        /// 获取任务
        /// </summary>
        Task = 19,
        /// <summary>
        /// 领取指定任务奖励
        /// </summary>
        FinishTask = 20,
        /// <summary>
        /// 兑换信息
        /// </summary>
        AllExchangeInfo = 21,
        /// <summary>
        /// 背包信息
        /// </summary>
        AllBagInfo = 22,
        /// <summary>
        /// 领取任务一键奖励
        /// </summary>
        OnekeyGetTaskReward = 23,
        /// <summary>
        /// 领取活跃值奖励
        /// </summary>
        GetLivenessReward = 24,
        /// <summary>
        /// 获取签到
        /// </summary>
        Sign = 25,
        /// <summary>
        /// 获取签到奖励
        /// </summary>
        SignReward = 26,
        /// <summary>
        /// 排行榜
        /// </summary>
        Rank = 27,
        /// <summary>
        /// 红钻兑换
        /// </summary>
        ExchangeItem = 28,
        /// <summary>
        /// 刷新界面
        /// </summary>
        RefreshUI = 29,
        /// <summary>
        /// 获取红包进度
        /// </summary>
        RedPocketProgress = 30,
        /// <summary>
        /// 获取红包
        /// </summary>
        RedPocketReward = 31,
        /// <summary>
        /// 充值订单
        /// </summary>
        PayNewOrder = 32,
        /// <summary>
        /// 用户充值详情
        /// </summary>
        UserChargeDetails = 33,
        /// <summary>
        /// 用户首充信息
        /// </summary>
        UserFirstCharge = 34,
        /// <summary>
        /// 领取用户首充奖励
        /// </summary>
        UserFirstChargeReward = 35,
        /// <summary>
        /// 领取登陆奖励
        /// </summary>
        LoginReward = 36,
        /// <summary>
        /// 领取在线奖励数据
        /// </summary>
        OnlineRewardData = 37,
        /// <summary>
        /// 领取在线奖励
        /// </summary>
        GetOnlineReward = 38,
        /// <summary>
        /// 领取用户招财信息
        /// </summary>
        ZhaoCaiInfo = 39,
        /// <summary>
        /// 获取招财奖励
        /// </summary>
        GetZhaoCaiReward = 40,
        /// <summary>
        /// 获取存钱盒奖励
        /// </summary>
        GetCunQianBoxReward = 41,
        /// <summary>
        /// 获取抽卡信息
        /// </summary>
        GetCardInfo = 42,
        /// <summary>
        /// 领取抽卡奖励
        /// </summary>
        GetCardReward = 43,
        /// <summary>
        /// 查询充值订单
        /// </summary>
        QueryChargeOrder = 44,
        /// <summary>
        /// 服务器通知客户端重新获取用户信息
        /// </summary>
        ReGetUserInfo = 45,
        /// <summary>
        /// 用户VIP信息
        /// </summary>
        VipInfoGet = 46,
        /// <summary>
        /// 全局通知消息
        /// </summary>
        GlobalMessage = 47,
        /// <summary>
        /// 新一波刷新
        /// </summary>
        NewPlane = 48,
        /// <summary>
        /// BOSS飞行死亡
        /// </summary>
        PlaneOutOrDie = 49,
        /// <summary>
        /// 战场结束, 清除战场数据
        /// </summary>
        PlaneClear = 50,
        /// <summary>
        /// 帮助界面切换boss关卡
        /// </summary>
        ChangeBossRound = 51,
        /// <summary>
        /// Boss掉落
        /// </summary>
        BossDrop = 52,
        /// <summary>
        /// 帮助搜索数据
        /// </summary>
        GameBossHelp = 53,
        /// <summary>
        /// 炮台解锁数据
        /// </summary>
        PaoTaiUnLockInfo = 54,
        /// <summary>
        /// 玩家离线托管
        /// </summary>
        UserIsOffLine = 55,
        /// <summary>
        /// 红点事件
        /// </summary>
        RedPoint = 56,
        /// <summary>
        /// 实名认证
        /// </summary>
        SetRealName = 57,
        /// <summary>
        /// 登录界面结果消息
        /// </summary>
        LoginResultMsg = 58,
        /// <summary>
        /// 摇钱树数据
        /// </summary>
        YaoQianShu = 59,
        /// <summary>
        /// 聚宝盆数据
        /// </summary>
        JuBaoPen = 60,
        /// <summary>
        /// 聚宝盆领奖飘字
        /// </summary>
        JuBaoPenReward = 61,
        /// <summary>
        /// 宝藏数据
        /// </summary>
        Treasure = 62,
        /// <summary>
        /// 新一组刷新
        /// </summary>
        NewPlaneGroup = 63,
        /// <summary>
        /// 红包进度客户端
        /// </summary>
        RedPocketProgressClient = 64,
        /// <summary>
        /// 领取邮件奖励
        /// </summary>
        EmailsReward = 65,
        /// <summary>
        /// KuangData, BuyKuang and SellKuang (66 to 68) share stems with Actor_ShowKuangData,
        /// Actor_BuyKuang and Actor_SellKuang, codes 17065 to 17067, and keep the same order.
        /// </summary>
        KuangData = 66,
        BuyKuang = 67,
        /// <summary>
        /// The next two members, RedPocketProgressEx and RedPocketRewardEx (69 and 70), follow the
        /// order of the Ex opcodes 17068 and 17069.
        /// </summary>
        SellKuang = 68,
        /// <summary>
        /// 获取红包进度
        /// </summary>
        RedPocketProgressEx = 69,
        /// <summary>
        /// 获取红包
        /// </summary>
        RedPocketRewardEx = 70,
        /// <summary>
        /// These four members, 71 to 74, follow the order of the NewUserActivity opcodes 17070 to
        /// 17073, so each name sits at the same offset from the first in both lists. For example,
        /// GetNewUserActivityReward is first plus one both here and there.
        /// </summary>
        GetNewUserActivity = 71,
        GetNewUserActivityReward = 72,
        NewUserActivityCash = 73,
        /// <summary>
        /// C2C_UpdateNewUserActivityExp = 75 follows this member, and no name in MeldaVexOpcode
        /// shares its stem.
        /// </summary>
        NewUserActivityRewardNotify = 74,
        /// <summary>
        /// 更新新一组活动经验
        /// </summary>
        C2C_UpdateNewUserActivityExp = 75,
    }
}
