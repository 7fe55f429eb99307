/*
 * Lists UI type names as strings, each value spelling its own name.
 */
namespace ETHotfix
{
    public static class UIType
    {
        public const string Root = "Root";
        public const string UILogin = "UILogin";
        public const string UILobby = "UILobby";
    }
}
