/*
 * An implementer must define all four Handle overloads, which take zero to three object arguments.
 */
namespace ETHotfix
{
    /// <summary>
    /// 事件处理接口
    /// </summary>
    public interface IEvent
    {
        void Handle();
        void Handle(object a);
        void Handle(object a, object b);
        void Handle(object a, object b, object c);
    }
}
