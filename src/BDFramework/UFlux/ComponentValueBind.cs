using System;

namespace BDFramework.UFlux
{
    /// <summary>
    /// 绑定组件变量值
    /// </summary>
    public class ComponentValueBind : Attribute
    {
        /// <summary>
        /// 绑定类型
        /// </summary>
        public Type Type;
        /// <summary>
        /// 绑定字段名
        /// </summary>
        public string FieldName;

        public ComponentValueBind(Type type, string fieldName)
        {
            Type = type;
            FieldName = fieldName;
        }
    }
}
