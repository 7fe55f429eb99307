/*
 * IAwakeSystem only reports a Type. The IAwake interfaces give Run shapes that take the object
 * plus zero to three typed arguments, in order.
 */
using System;

namespace ETHotfix
{
    public interface IAwakeSystem
    {
        Type Type();
    }

    public interface IAwake
    {
        void Run(object o);
    }

    public interface IAwake<A>
    {
        void Run(object o, A a);
    }

    public interface IAwake<A, B>
    {
        void Run(object o, A a, B b);
    }

    public interface IAwake<A, B, C>
    {
        void Run(object o, A a, B b, C c);
    }
}
