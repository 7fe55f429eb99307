/*
 * Holds world boss state as plain fields behind a static Instance set in Awake. ChangeHp subtracts
 * damage from CurrentHp with no floor, and EndBoss only zeroes the round countdown. Reset returns
 * every field to its default, including clearing the boss scene flag.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class WorldBossComponentSystem : AwakeSystem<WorldBossComponent>
    {
        public override void Awake(WorldBossComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 处理boss的基本数据
    /// </summary>
    public class WorldBossComponent : Component
    {
        public static WorldBossComponent Instance;

        public int BossId = 0;

        public int RoundCountDownTime;

        public int TotalCountDownTime;

        public int MaxHp;

        public int CurrentHp;

        public int CurrentRedDiamondReward;

        /// <summary>
        /// 是否在boss场景
        /// </summary>
        public bool IsInBoss = false;

        public void Awake()
        {
            Instance = this;
        }

        public void ChangeHp(int hp)
        {
            // Example: CurrentHp 100 and ChangeHp(30) leave 70; a hit larger than the remaining hp
            // leaves it negative.
            this.CurrentHp -= hp;
        }

        public void EndBoss()
        {
            RoundCountDownTime = 0;
        }

        public void Reset()
        {
            BossId = 0;
            RoundCountDownTime = 0;
            TotalCountDownTime = 0;
            MaxHp = 0;
            CurrentHp = 0;
            CurrentRedDiamondReward = 0;
            IsInBoss = false;
        }
    }
}
