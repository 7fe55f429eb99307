/*
 * Numbers entity kinds explicitly, from None = 0 to Unit = 5.
 */
namespace ETHotfix
{
    public enum EntityType
    {
        None = 0,
        Scene = 1,
        Session = 2,
        UI = 3,
        Config = 4,
        Unit = 5,
    }
}
