/*
 * Declares SendMessage taking a UIMessageData, the same signature IWindow declares, so a class
 * implementing both can satisfy them with one method.
 */
namespace BDFramework.UFlux
{
    public interface IUIMessage
    {
        /// <summary>
        /// 发送UI消息
        /// </summary>
        /// <returns></returns>
         void SendMessage(UIMessageData uiMsg);

    }
}
