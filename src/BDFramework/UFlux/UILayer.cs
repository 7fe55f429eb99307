namespace BDFramework.UFlux
{
    /// <summary>
    /// 窗口层级关系
    /// </summary>
    public enum UILayer
    {
        /// <summary>
        /// 底部渲染层
        /// </summary>
        Bottom = 0,
        /// <summary>
        /// 中间渲染层
        /// </summary>
        Center = 1,
        /// <summary>
        /// 顶部渲染层
        /// </summary>
        Top = 2,
    }
}
