/*
 * Numbers screens starting from Login = 0, so a default ScreenViewEnum is Login.
 */
namespace Game
{
    public enum ScreenViewEnum
    {
        Login = 0,
        Lobby = 1,
        Map = 2,
        Demo1 = 3,
        Demo2 = 4,
        Demo3 = 5,
        Demo4 = 6,
    }
}
