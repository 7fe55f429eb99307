// Stand-in for ET's async types (ETTask, ETTask<T>, ETVoid, completion sources): single-threaded, continuations run inline.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ETModel
{
    public abstract class ETTaskBase : ICriticalNotifyCompletion
    {
        Action continuation;
        Exception error;

        public bool IsCompleted { get; private set; }

        internal void Finish(Exception e)
        {
            if (IsCompleted) throw new InvalidOperationException("task already finished");
            IsCompleted = true;
            error = e;
            var c = continuation;
            continuation = null;
            c?.Invoke();
        }

        protected void ThrowIfFailed()
        {
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public void OnCompleted(Action c)
        {
            if (IsCompleted) c();
            else continuation += c;
        }

        public void UnsafeOnCompleted(Action c) => OnCompleted(c);

        /// <summary>Runs the task without awaiting it; a failure is logged.</summary>
        public void Coroutine() => OnCompleted(() => { if (error != null) UnityEngine.Debug.LogError(error.ToString()); });
    }

    [AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder))]
    public class ETTask : ETTaskBase
    {
        public static ETTask CompletedTask
        {
            get
            {
                var t = new ETTask();
                t.Finish(null);
                return t;
            }
        }

        public ETTask GetAwaiter() => this;
        public void GetResult() => ThrowIfFailed();
    }

    [AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder<>))]
    public class ETTask<T> : ETTaskBase
    {
        internal T result;
        public ETTask<T> GetAwaiter() => this;
        public T GetResult()
        {
            ThrowIfFailed();
            return result;
        }
    }

    [AsyncMethodBuilder(typeof(ETAsyncVoidMethodBuilder))]
    public struct ETVoid
    {
        public void Coroutine() { }
    }

    public class ETTaskCompletionSource
    {
        public ETTask Task { get; } = new ETTask();
        public void SetResult() => Task.Finish(null);
        public void SetException(Exception e) => Task.Finish(e);
    }

    public class ETTaskCompletionSource<T>
    {
        public ETTask<T> Task { get; } = new ETTask<T>();
        public void SetResult(T result)
        {
            Task.result = result;
            Task.Finish(null);
        }
        public void SetException(Exception e) => Task.Finish(e);
    }

    public struct ETAsyncTaskMethodBuilder
    {
        ETTaskCompletionSource source;
        public static ETAsyncTaskMethodBuilder Create() => new ETAsyncTaskMethodBuilder { source = new ETTaskCompletionSource() };
        public ETTask Task => source.Task;
        public void SetResult() => source.SetResult();
        public void SetException(Exception e) => source.SetException(e);
        public void Start<S>(ref S machine) where S : IAsyncStateMachine => machine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine machine) { }
        public void AwaitOnCompleted<A, S>(ref A awaiter, ref S machine) where A : INotifyCompletion where S : IAsyncStateMachine => awaiter.OnCompleted(machine.MoveNext);
        public void AwaitUnsafeOnCompleted<A, S>(ref A awaiter, ref S machine) where A : ICriticalNotifyCompletion where S : IAsyncStateMachine => awaiter.UnsafeOnCompleted(machine.MoveNext);
    }

    public struct ETAsyncTaskMethodBuilder<T>
    {
        ETTaskCompletionSource<T> source;
        public static ETAsyncTaskMethodBuilder<T> Create() => new ETAsyncTaskMethodBuilder<T> { source = new ETTaskCompletionSource<T>() };
        public ETTask<T> Task => source.Task;
        public void SetResult(T result) => source.SetResult(result);
        public void SetException(Exception e) => source.SetException(e);
        public void Start<S>(ref S machine) where S : IAsyncStateMachine => machine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine machine) { }
        public void AwaitOnCompleted<A, S>(ref A awaiter, ref S machine) where A : INotifyCompletion where S : IAsyncStateMachine => awaiter.OnCompleted(machine.MoveNext);
        public void AwaitUnsafeOnCompleted<A, S>(ref A awaiter, ref S machine) where A : ICriticalNotifyCompletion where S : IAsyncStateMachine => awaiter.UnsafeOnCompleted(machine.MoveNext);
    }

    public struct ETAsyncVoidMethodBuilder
    {
        public static ETAsyncVoidMethodBuilder Create() => default;
        public ETVoid Task => default;
        public void SetResult() { }
        public void SetException(Exception e) => UnityEngine.Debug.LogError(e.ToString());
        public void Start<S>(ref S machine) where S : IAsyncStateMachine => machine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine machine) { }
        public void AwaitOnCompleted<A, S>(ref A awaiter, ref S machine) where A : INotifyCompletion where S : IAsyncStateMachine => awaiter.OnCompleted(machine.MoveNext);
        public void AwaitUnsafeOnCompleted<A, S>(ref A awaiter, ref S machine) where A : ICriticalNotifyCompletion where S : IAsyncStateMachine => awaiter.UnsafeOnCompleted(machine.MoveNext);
    }
}
