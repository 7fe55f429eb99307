using System;

namespace BDFramework.UFlux
{
    /// <summary>
    /// 对于层级关系的状态
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// 数据源
        /// 1 : 内部
        /// 2 : 外部
        /// </summary>
        int Source { get; }
        /// <summary>
        /// 通过字段名，获取当前数据类型
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        System.Object  GetValue(string fieldName);
    }
}
