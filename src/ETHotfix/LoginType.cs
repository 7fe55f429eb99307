namespace ETHotfix
{
	/// <summary>
    /// 登陆类型 ：游客，微信，账号密码
    /// </summary>
    public static class LoginType
    {
        // 编辑器
        public const int Editor = 1;
        /// <summary>
        /// 游客
        /// </summary>
        public const int Tourist = 2;
         /// <summary>
         /// 微信
         /// </summary>
        public const int WeChat = 3;
        /// <summary>
        /// 账户密码
        /// </summary>
        public const int Voucher = 4;

        /// <summary>
        /// 微信代码登录
        /// </summary>
        public const int WechatCode = 5;

        //测试登录
        public const int MuMaYi = 6;
    }
}
