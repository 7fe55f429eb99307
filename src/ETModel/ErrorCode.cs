/*
 * The server's error codes the client tests for.
 */
namespace ETModel
{
    public static class ErrorCode
    {
        public const int ERR_Success = 0;
    }
}
