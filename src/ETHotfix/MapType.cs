/*
 * Numbers map kinds 1 to 3, with Lobby set apart at 100.
 */
namespace ETHotfix
{
	/// <summary>
    /// 地图类型
    /// </summary>
    public enum MapType
    {
        /// <summary>
        /// No member is 0, so a default MapType matches none of them.
        /// </summary>
        Gold = 1,
        RedPacket = 2,
        Stage = 3,
        /// <summary>
        /// 大厅
        /// </summary>
        Lobby = 100
    }
}
