/*
 * Holds a stopwatch that callers can read or replace.
 */
namespace Syvetix.Timing {
    public interface IStopwatchProvider {
        IStopwatch Stopwatch { get; set; }
    }
}
