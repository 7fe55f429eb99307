using System;
using BDFramework.Mgr;

namespace BDFramework.UFlux
{
    /// <summary>
    /// 组件适配处理加载保存类
    /// </summary>
    public class ComponentAdaptorProcessAttribute : ManagerAtrribute
    {
        /// <summary>
        /// 组件类型
        /// </summary>
        public Type Type;
    }
}
