/*
 * Lists platforms as int constants. None is 0, the value of an unset int.
 */
namespace ETHotfix
{
    public static class PlatformType
    {
        public const int None = 0;
        public const int Android = 1;
        public const int IOS = 2;
        public const int PC = 3;
    }

}
