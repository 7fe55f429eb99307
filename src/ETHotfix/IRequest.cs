/*
 * Requests and responses both carry an int RpcId. A response also carries an int Error and a
 * string Message.
 */
namespace ETHotfix
{
    /// <summary>
    /// 请求消息
    /// </summary>
    public interface IRequest : IMessage, Google.Protobuf.IMessage
    {
        int RpcId { get; set; }
    }

    /// <summary>
    /// 响应消息
    /// </summary>
    public interface IResponse : IMessage, Google.Protobuf.IMessage
    {
        int Error { get; set; }

        string Message { get; set; }

        int RpcId { get; set; }
    }
}
