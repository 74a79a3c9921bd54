/*
 * Holds one finished interval as an immutable record: its name, plus the elapsed time as a
 * TimeSpan, as whole milliseconds and as raw stopwatch ticks.
 */
using System;

namespace Syvetix.Timing {
    public class StopwatchInterval {
        public StopwatchInterval(string name, TimeSpan elapsed, long elapsedMilliseconds, long elapsedTicks) {
            Name = name;
            Elapsed = elapsed;
            ElapsedMilliseconds = elapsedMilliseconds;
            ElapsedTicks = elapsedTicks;
        }

        public string Name { get; }
        public TimeSpan Elapsed { get; }
        public long ElapsedMilliseconds { get; }
        public long ElapsedTicks { get; }
    }
}
