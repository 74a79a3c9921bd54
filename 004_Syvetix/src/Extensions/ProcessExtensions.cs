using System.Diagnostics;
using System.Threading.Tasks;

namespace Syvetix.Extensions
{
    public static class ProcessExtensions
    {
        /// <summary>
        /// The task completes only when Exited is raised. The handler is attached after
        /// EnableRaisingEvents is set, so a process that has already exited may never complete the
        /// task.
        /// </summary>
        public static Task WaitForExitAsync(this Process process)
        {
            var tcs = new TaskCompletionSource<object>();
            process.EnableRaisingEvents = true;
            process.Exited += (sender, args) => tcs.TrySetResult(null);
            return tcs.Task;
        }
    }
}
