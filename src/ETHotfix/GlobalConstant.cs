/*
 * Holds shared constants: a '|' separator character, the URL query parameter name for joining a
 * room, and string names for the login voucher and the WeChat login token.
 */
namespace ETHotfix
{
    public class GlobalConstant
    {
        public const char ParameteSeparator = '|';

        public const string LoginVoucher = "LoginVoucher";

        /// <summary>
        /// url加入房间参数名称
        /// </summary>
        public const string UrlJionRoomParametName = "roomId";
        /// <summary>
        /// 微信登录凭证
        /// </summary>
        public const string WechatLoginToken= "WechatLoginToken";
    }
}
