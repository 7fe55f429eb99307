/*
 * Declares BeginInit and EndInit, and is a separate type from
 * System.ComponentModel.ISupportInitialize.
 */
namespace ETHotfix
{
    public interface ISupportInitialize
    {
        void BeginInit();
        void EndInit();
    }
}
