namespace BDFramework.UFlux
{
    /// <summary>
    /// 描述，当前类中哪些字段变化
    /// </summary>
    public interface IPropertyChange
    {
        /// <summary>
        /// 设置数据更改
        /// </summary>
        /// <param name="name"></param>
        void SetPropertyChange(string name);

        /// <summary>
        /// 设置所有为更改
        /// </summary>
        void SetAllPropertyChanged();
        /// <summary>
        /// 返回更改的属性字段
        /// </summary>
        /// <returns></returns>
        string GetPropertyChange();
     }
}
