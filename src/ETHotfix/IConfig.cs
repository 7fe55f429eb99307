/*
 * Gives config data a settable long Id.
 */
namespace ETHotfix
{
    /// <summary>
    /// 配置表数据
    /// </summary>
    public interface IConfig
    {
        long Id { get; set; }
    }
}
