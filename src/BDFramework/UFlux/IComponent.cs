using System;
using BDFramework.UFlux.View.Props;
using UnityEngine;

namespace BDFramework.UFlux
{
    /// <summary>
    /// UI组件接口定义
    /// </summary>
    public interface IComponent
    {
        /// <summary>
        /// 绑定UI数据
        /// </summary>
        Transform Transform { get; }
        //==========标志位==========

        /// <summary>
        /// 是否为加载资源
        /// </summary>
        bool IsLoad { get; }

        /// <summary>
        /// 是否为打卡状态
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// 是否被销毁
        /// </summary>
        bool IsDestroy { get; }

        //==========方法============

        /// <summary>
        /// 加载
        /// </summary>
        void Load();

        /// <summary>
        /// 异步加载
        /// </summary>
        void AsyncLoad(Action callback);

        /// <summary>
        /// 打开
        /// </summary>
        void Open();

        /// <summary>
        /// 关闭
        /// </summary>
        void Close();

        /// <summary>
        /// 更新
        /// </summary>
        void Update();

        /// <summary>
        /// 销毁
        /// </summary>
        void Destroy();

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="propsBase"></param>
        void SetProps(PropsBase propsBase);
    }
}
