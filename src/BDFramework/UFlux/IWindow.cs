using BDFramework.UFlux.View.Props;
using UnityEngine;

namespace BDFramework.UFlux
{
    /// <summary>
    /// UI接口定义
    /// </summary>
    public interface IWindow
    {
        /// <summary>
        /// 获取传入进来的Message
        /// </summary>
        /// <returns></returns>
        T1 GetProps<T1>() where T1 : PropsBase, new();

        /// <summary>
        /// 发送UI消息
        /// </summary>
        /// <returns></returns>
        void SendMessage(UIMessageData uiMsg);
    }
}
