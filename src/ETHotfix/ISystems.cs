/*
 * Seven interfaces share one shape, Type() and Run(object), and differ only in name. A class that
 * implements several of them with public members satisfies all of them with a single Type and a
 * single Run, so use explicit implementation to give each interface its own.
 */
using System;

namespace ETHotfix
{
    public interface IChangeSystem
    {
        Type Type();
        void Run(object o);
    }

    public interface IDeserializeSystem
    {
        Type Type();
        void Run(object o);
    }

    public interface IDestroySystem
    {
        Type Type();
        void Run(object o);
    }

    public interface ILateUpdateSystem
    {
        Type Type();
        void Run(object o);
    }

    public interface ILoadSystem
    {
        Type Type();
        void Run(object o);
    }

    public interface IStartSystem
    {
        Type Type();
        void Run(object o);
    }

    public interface IUpdateSystem
    {
        Type Type();
        void Run(object o);
    }
}
