/*
 * Groups numeric error code constants for the hotfix side of the game.
 */
namespace ETHotfix
{
    public class ErrorCodeHotfix
    {
        /// <summary>
        /// 钻石不足
        /// </summary>
        public const int ERR_RedDiamondNotEnough = 500101;       
    }
}
