using System.Diagnostics;
using System.Threading.Tasks;

namespace Syvetix.Extensions
{
    public static class ProcessExtensions
    {
        /// <summary>
        /// The task completes when Exited is raised. The handler is attached before
        /// EnableRaisingEvents is set, and a process that has already exited completes the
        /// task at once.
        /// </summary>
        public static Task WaitForExitAsync(this Process process)
        {
            var tcs = new TaskCompletionSource<object>();
            process.Exited += (sender, args) => tcs.TrySetResult(null);
            process.EnableRaisingEvents = true;
            if (process.HasExited) tcs.TrySetResult(null);
            return tcs.Task;
        }
    }
}
