/*
 * Handles the daily VIP reward reply by directly showing the item-get display, with the gold
 * amount cast to int and the reward items. Nothing is stored in a data listener.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 （VIP每日领取）请求返回
    /// </summary>
    public class Actor_DayVipRewardInfo_Handler : AMHandler<Actor_DayVipRewardInfo>
    {
        protected override async ETTask Run(Session session, Actor_DayVipRewardInfo message)
        {
            //播放获取动画
            ItemGetComponent.Instance.ShowItemGet((int)message.Gold, 0, 0, message.Items, true);

            await ETTask.CompletedTask;
        }
    }
}
