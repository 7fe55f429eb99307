/*
 * Gives store, exchange, bag and item-use message names the codes 21001 to 21006.
 */
using ETHotfix;
using LitJson;

namespace ETHotfix
{
    /// <summary>
    /// Consecutive with no gaps, so the next new name takes 21007.
    /// </summary>
    public static class ItemsOpcode
    {
        /// <summary>
        /// The _Req and _Back names take adjacent codes, with the request first.
        /// </summary>
        public const ushort Actor_StoreInfo_Req = 21001;
        public const ushort Actor_StoreInfo_Back = 21002;
        public const ushort Actor_ExchangeInfo = 21003;
        public const ushort Actor_ExchangeItem = 21004;
        public const ushort Actor_BagInfo = 21005;
        public const ushort Actor_UseItem = 21006;
    }
}
