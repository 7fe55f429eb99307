/*
 * Names events by string constants whose values spell their own names; for example, LoginFinish
 * holds "LoginFinish".
 */
namespace ETHotfix
{
	public static class EventIdType
    {
        /// 游戏初始化完成
        public const string InitSceneStart = "InitSceneStart";

        /// <summary>
        /// Because these ids are strings, they compare by content and are case-sensitive, so
        /// "loginfinish" would be a different id.
        /// </summary>
        public const string LoginFinish = "LoginFinish";
        public const string EnterMapFinish = "EnterMapFinish";
        // 炮台全部加载完成
        public const string BatteryLoadAll = "BatteryLoadAll";
        public const string BatteryInBattle = "BatteryInBattle";
        public const string BatteryUnLock = "BatteryUnLock";
        // 炮管全部加载完成
        public const string CannonMultipleUnLock = "CannonMultipleUnLock";
        public const string CannonLoadAll = "CannonLoadAll";
        public const string CannonMultipleEquip = "CannonMultipleEquip";
    }
}
