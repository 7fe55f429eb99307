/*
 * Names the messages sent to windows, from a test message and a window switch to feature-specific
 * messages. Several entries' comments spell out what the accompanying parameters carry.
 */
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using System.Collections.Generic;
using LitJson;
using ETModel;
using ETHotfix;

namespace BDFramework.UI
{
    /// <summary>
    /// Values are explicit and contiguous from 0 to 35, so the next message takes 36. ChangeWindow
    /// is 1 here but 5 in Msg, so casting a value from one enum to the other lands on a different
    /// member.
    /// </summary>
    public enum WinMsg
    {
        //测试消息
        testMsg = 0,
        //切换窗口
        ChangeWindow = 1,
        //=====Custom=====
        //飘字 中心到top
        FlyingText4Center2Top = 2,
        //飘字 指定区域提示(参数1->FlyingTips参数1)
        Tips = 3,
        //显示英雄属性(参数1类型EquipType)
        ShowHeroInfos = 4,
        // 显示奖励信息(参数1:List<ItemInfo>, 参数2:title "获得奖励",参数3:抛币数量)
        ShowGetItem = 5,
        //兑换
        ExchangeMessage = 6,
        //狂暴卡
        FrenzyCard = 7,
        //冰冻卡
        FreezeCard = 8,
        //锁定卡
        LockCard = 9,
        // 显示道具详情
        ItemInfoMessage = 10,
        //显示充值(item表ID)
        ShowPayInfo = 11,
        //点击存钱盒
        CunQianBox = 12,
        //显示折扣信息
        ShowDiscountInfo = 13,
        //离线信息
        OffLineInfo = 14,
        //金币救济金
        ReliefGold = 15,
        //新手指导
        Novice = 16,
        //红包飘字
        ShowRedPacket = 17,
        ShowVipGetItem = 18,
        //福利携带消息
        ShowFuLi = 19,
        //自定义消息体
        CustomMessage = 20,
        //概率掉落
        PercentDrops = 21,
        //鱼死亡掉落
        KillDrops = 22,
        //帮助界面数据
        GameBossHelp = 23,
        // 兑换红包飘字显示
        ExchangeFirstRedPacket = 24,
        // 关闭实名界面
        CloseRealName = 25,
        // 直升飘字
        ZhiSheng = 26,
        //霸体卡
        SpecialGet = 27,
        //激光卡
        QiSheCard = 28,
        //一键金币
        QuickExchangeGold = 29,
        // 霸王降临
        SpecialPlaneIn = 30,
        // 关闭轻松礼包
        CloseDayLimitGift = 31,
        // 获得金额
        YaoQianShu = 32,
        //聚宝盆
        JuBaoPen = 33,
        // 宝藏
        Treasure = 34,
        //飘字显示
        ShowScore = 35
    }

}
