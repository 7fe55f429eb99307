/*
 * Adds a long ActorId to messages and to requests. IActorRequest also inherits RpcId from
 * IRequest.
 */
namespace ETHotfix
{
    /// <summary>
    /// Actor消息
    /// </summary>
    public interface IActorMessage : IMessage, Google.Protobuf.IMessage
    {
        long ActorId { get; set; }
    }

    /// <summary>
    /// Actor请求
    /// </summary>
    public interface IActorRequest : IRequest
    {
        long ActorId { get; set; }
    }
}
