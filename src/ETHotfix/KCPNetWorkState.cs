namespace ETHotfix
{
	/// <summary>
    /// KCP状态改变
    /// </summary>
    public static class KCPNetWorkState
    {
        // 正在连接中
        public const string BebeingConnect = "BebeingConnect";

        //KCP 断开连接
        public const string Disconnectl = "Disconnectl";
        //KCP 连接成功
        public const string Connect = "Connect";
    }
}
