/*
 * Plain data for one enemy entry row: the plane type, a hit-chance weight, a count range, the
 * seconds between waves and a speed.
 */
namespace ETHotfix
{
    /// <summary>
    /// weight is in ten-thousandths, so 10000 is a factor of 1.0 and 5000 is a factor of 0.5.
    /// </summary>
    public class EnemyAttribute
    {
        /// <summary> 鱼进场编号 </summary>
        public int Id;
        /// <summary> 鱼类型 </summary>
        public int planeId;
        /// <summary> 命中概率修正系数 万分比 </summary>
        public int weight;
        /// <summary> 个数最小值</summary>
        public int numbermin;
        /// <summary> 个数最大值</summary>
        public int numbermax;
        /// <summary> 每波出场时间间隔 秒</summary>
        public int interval;
        /// <summary> 鱼速度 </summary>
        public double speed;
    }
}
