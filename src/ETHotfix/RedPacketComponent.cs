/*
 * Tracks red packet progress from the server and works out which reward tiers the player's damage
 * has reached. Awake publishes the static Instance and registers three listeners. One stores the
 * latest progress message, one takes the total fire count, and a client-side one counts shots on
 * map 2 up to a cap that depends on VIP level. The query methods all read Progress, so a progress
 * message must have arrived first. Their loops treat RedPocketConfig as ordered by rising
 * condition and compare each condition with UserHarm.
 */
using BDFramework.DataListener;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class RedPacketComponentSystem : AwakeSystem<RedPacketComponent>
    {
        public override void Awake(RedPacketComponent self)
        {
            self.Awake();
        }
    }

    public class RedPacketComponent : Component
    {
        public static RedPacketComponent Instance;

        /// <summary>
        /// 红包进度信息
        /// </summary>
        public Actor_GetRedPocketProgress Progress;

        /// <summary>
        /// 是否可以自动领取一元红包
        /// </summary>
        public bool IsAutoGet1 = false;
        /// <summary>
        /// 是否可以自动领取二元红包
        /// </summary>
        public bool IsAutoGet2 = false;
        /// <summary>
        /// 是否可以自动领取三元红包
        /// </summary>
        public bool IsAutoGet3 = false;

        /// <summary>
        /// 渔船总开火次数
        /// </summary>
        public int TotalFireCount;

        public void Awake()
        {
            Instance = this;
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocketProgress>(Msg.RedPocketProgress, p => { this.Progress = p; });
            DataListenerComponent.Instance.ProtoDataListenerServer.AddListener<Actor_GetRedPocketProgressEx>(Msg.RedPocketProgressEx, p => { this.TotalFireCount = p.TotalFireCount; });
            DataListenerComponent.Instance.CustomDataListenerServer.AddListener(Msg.RedPocketProgressClient, o =>
            {
                if (MapHelper.CurrentMapId == 2)
                {
                    // The cap is 10000 plus 10000 per VIP level; for example, VIP 1 stops counting
                    // at 20000.
                    if (this.TotalFireCount >= 10000 + UserComponent.Instance.User.VIP * 10000) //渔船最多2w，要去掉玩家VIP等级多加的奖池
                    {
                        return;
                    }

                    this.TotalFireCount++;
                }
            });
        }

        /// <summary>
        /// 获取可领取的红包index
        /// </summary>
        /// <returns></returns>
        public long GetCanGetRedPacketIndex()
        {
            var info       = Progress;
            var enemyCount = MapHelper.GetInBattleCount();
            var equipCannonMulitpleInfo = MapHelper.GetEquipedCannonMultipleInfo();
            var index      = -1;
            // Stops at the first tier not yet reached. With an ascending list the result is the
            // highest reached index, or -1 when none is reached or the list is empty.
            for (var i = 0; i < info.RedPocketConfig.Count; i++)
            {
                var reward = info.RedPocketConfig[i].RedPocketCodition;
                if (info.UserHarm < reward)
                    break;
                index = i;
            }

            return index;
        }

        /// <summary>
        /// 获取需要伤害的量，而不是次数
        /// </summary>
        /// <returns></returns>
        public long GetNeedAttackCount()
        {
            var info       = Progress;
            var enemyCount = MapHelper.GetInBattleCount();
            var equipCannonMulitpleInfo = MapHelper.GetEquipedCannonMultipleInfo();

            // Falls back to tier 2 when every tier is reached; otherwise the loop picks the first
            // unreached tier.
            var index = 2;
            for (var i = 0; i < info.RedPocketConfig.Count; i++)
            {
                var condition = info.RedPocketConfig[i].RedPocketCodition;
                if (info.UserHarm < condition)
                {
                    index = i;
                    break;
                }
            }

            var hp = info.UserHarm;
            var reward = info.RedPocketConfig[index].RedPocketCodition;

            // Example: condition 1000, UserHarm 400, enemyCount 2, level 100. count = 600 / 200 =
            // 3, then last = 1000 - 3 * 200 = 400 > 0, so count becomes 4.
            long count = (reward - hp) / (enemyCount * equipCannonMulitpleInfo.Level);
            var last =  (reward - count * (enemyCount * equipCannonMulitpleInfo.Level));
            if (last > 0)
            {
                count++;
            }
            // Clamped so the result is never negative.
            count = count < 0 ? 0 : count;
            return count;
        }

        /// <summary>
        /// 获取需要伤害的量，而不是次数
        /// </summary>
        /// <returns></returns>
        public long GetNeedAttackCount(int index)
        {
            var info       = Progress;
            var enemyCount = MapHelper.GetInBattleCount();
            var equipCannonMulitpleInfo = MapHelper.GetEquipedCannonMultipleInfo();
            
            var hp = info.UserHarm;
            var reward = info.RedPocketConfig[index].RedPocketCodition;

            // Divides by the cannon level alone, while the remainder check below uses enemyCount
            // times level. Example: condition 1000, harm 400, level 100, enemyCount 2 gives count
            // 6 and last 600 - 1200 = -600, so count stays 6. There is no clamp, so the result can
            // be negative.
            long count = (reward - hp) / (equipCannonMulitpleInfo.Level);
            var last =  (reward - hp - count * (enemyCount * equipCannonMulitpleInfo.Level));
            if (last > 0)
            {
                count++;
            }
            
            return count;
        }

        /// <summary>
        /// 判断指定红包是否可以领取
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsIndexRedPacketCanGet(int index)
        {
            var info   = Progress;
            var reward = info.RedPocketConfig[index].RedPocketCodition;
            // A tier can be claimed once UserHarm reaches or passes its condition.
            if (info.UserHarm >= reward)
            {
                return true;
            }

            return false;
        }
    }
}
