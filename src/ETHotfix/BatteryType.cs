/*
 * Gives the states a battery can be in: equipped, unequipped or damaged.
 */
using BDFramework.UFlux;
using BDFramework.UI;
using LitJson;

namespace ETHotfix
{
    /// <summary>
    /// 炮台状态
    /// </summary>
    public enum BatteryType
    {
        /// <summary>
        /// Zero, so a default BatteryType reads as None.
        /// </summary>
        None = 0,
        /// <summary>
        /// 装备中
        /// </summary>
        Equip = 1,
        /// <summary>
        /// 未装备
        /// </summary>
        UnEquip = 2,
        /// <summary>
        /// 损坏
        /// </summary>
        PlayDmage = 3,

    }
}
