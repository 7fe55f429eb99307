/*
 * Within ETHotfix this name hides System.IDisposable, so an object implementing only this
 * interface can't be used in a using statement.
 */
namespace ETHotfix
{
    public interface IDisposable
    {
        void Dispose();
    }
}
