namespace BDFramework.UFlux
{
    /// <summary>
    /// 标志，嵌套组件关系
    /// </summary>
    public interface ISubComponent {
        /// <summary>
        /// 注册组件数据
        /// </summary>
        void RegisterSubComponent(string fieldname, IComponent component);
    }

}
