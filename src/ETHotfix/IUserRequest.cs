/*
 * Builds on IRequest: user requests add a long UserId, user actor requests add User and
 * SessionActorId, and administrator requests add Account and Password. Every one of them therefore
 * also has RpcId.
 */
namespace ETHotfix
{
    /// <summary>
    /// 用户请求
    /// </summary>
    public interface IUserRequest : IRequest
    {
        long UserId { get; set; }
    }

    /// <summary>
    /// 用户Actor请求
    /// </summary>
    public interface IUserActorRequest : IUserRequest
    {
        User User { get; set; }

        long SessionActorId { get; set; }
    }

    /// <summary>
    /// 管理员请求
    /// </summary>
    public interface IAdministratorRequest : IUserRequest
    {
        string Account { get; set; }

        string Password { get; set; }
    }
}
