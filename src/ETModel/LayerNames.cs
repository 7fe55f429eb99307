/*
 * The game's render layers by name.
 */
namespace ETModel
{
    public static class LayerNames
    {
        public const int Default = 0;
        public const int UI = 5;
        public const int Background = 8;

        /// <summary>
        /// Any other name gives Default (0), and that includes null and a case difference such as
        /// "ui".
        /// </summary>
        public static int GetLayerInt(string name)
        {
            switch (name)
            {
                case "UI": return UI;
                case "Background": return Background;
                default: return Default;
            }
        }
    }
}
