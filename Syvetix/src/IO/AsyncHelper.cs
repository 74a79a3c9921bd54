/*
 * Runs an async delegate on the thread pool and blocks the caller until it finishes, so
 * asynchronous code can be called from synchronous code.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Syvetix.IO {
    public static class AsyncHelper {
        private static readonly TaskFactory _myTaskFactory = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func) {
            // Unwrap turns the Task<Task<T>> from StartNew into the inner task, and
            // GetAwaiter().GetResult() rethrows its original exception rather than an
            // AggregateException.
            return _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func) {
            _myTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }
    }
}
