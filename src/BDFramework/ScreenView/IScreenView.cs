/*
 * Declares a screen contract: an int Name, a load flag, and BeginInit and BeginExit calls.
 */
namespace BDFramework.ScreenView
{
    public interface IScreenView
    {
        int Name { get;}
        bool IsLoad { get; }
        void BeginInit();
        void BeginExit();
    }

}
