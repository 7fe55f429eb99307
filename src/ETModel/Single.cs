/*
 * One shared instance of T, made on first use.
 */
namespace ETModel
{
    public class Single<T> where T : new()
    {
        private static T ins;

        public static T Ins
        {
            get
            {
                if (ins == null) ins = new T();
                return ins;
            }
        }
    }
}
