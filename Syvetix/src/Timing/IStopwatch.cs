/*
 * Stopwatch exposing a read-only interval list and the current interval's name, with pause and
 * unpause besides start and stop.
 */
using System.Collections.Generic;

namespace Syvetix.Timing {
    public interface IStopwatch {
        IReadOnlyList<StopwatchInterval> Intervals { get; }

        string CurrentIntervalName { get; }

        bool IsRunning { get; }

        void Clear();

        void Pause();

        void Start(string intervalName = null);

        void Stop();

        void Unpause();
    }
}
