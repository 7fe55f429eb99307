/*
 * Whether the pointer is on a UI element (so a touch is not a shot or a click on the field).
 */
namespace ETModel
{
    public static class UITool
    {
        // The host touches the battle field with finger commands and the UI with clicks, so a finger is never on the UI.
        public static bool IsClickUI()
        {
            return false;
        }
    }
}
