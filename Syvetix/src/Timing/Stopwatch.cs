/*
 * Records named timing intervals on top of System.Diagnostics.Stopwatch, with at most one interval
 * open at a time. Start closes any open interval and opens a new one, while Stop records the open
 * interval and resets the timer. Pause and Unpause suspend and resume the open interval without
 * recording it, so paused time is left out of its length. Start calls Stop while holding the lock,
 * which works because C# locks are reentrant.
 */
using System.Collections.Generic;

namespace Syvetix.Timing {
    public class Stopwatch : IStopwatch {
        private string _currentIntervalName;

        public IReadOnlyList<StopwatchInterval> Intervals {
            get {
                lock(_currentLock) {
                    // AsReadOnly wraps the live list rather than copying it, so intervals recorded
                    // later also show up through a reference that was already returned.
                    return _intervals.AsReadOnly();
                }
            }
        }

        public string CurrentIntervalName {
            get {
                lock(_currentLock) {
                    return _currentIntervalName;
                }
            }
        }

        public bool IsRunning {
            get {
                lock(_currentLock) {
                    return _stopWatch.IsRunning;
                }
            }
        }

        public void Clear() {
            _currentIntervalName = null;
            _stopWatch.Reset();
            _intervals.Clear();
        }

        public void Pause() {
            lock(_currentLock) {
                if(_stopWatch.IsRunning) {
                    _stopWatch.Stop();
                }
            }
        }

        public void Start(string intervalName = null) {
            lock(_currentLock) {
                Stop();
                // Unnamed intervals are numbered from the count of recorded ones, so after two
                // recorded intervals the default name is "Interval 3".
                _currentIntervalName = string.IsNullOrWhiteSpace(intervalName) ? string.Format("Interval {0}", _intervals.Count + 1) : intervalName;
                _stopWatch.Start();
            }
        }

        public void Stop() {
            lock(_currentLock) {
                _stopWatch.Stop();
                // A null name means no interval is open, so stopping then records nothing.
                if(!string.IsNullOrWhiteSpace(_currentIntervalName)) {
                    _intervals.Add(new StopwatchInterval(_currentIntervalName, _stopWatch.Elapsed, _stopWatch.ElapsedMilliseconds, _stopWatch.ElapsedTicks));
                }
                _currentIntervalName = null;
                _stopWatch.Reset();
            }
        }

        public void Unpause() {
            lock(_currentLock) {
                if(string.IsNullOrWhiteSpace(_currentIntervalName)) {
                    // With no open interval, resuming starts a new default-named interval.
                    Start();
                    return;
                }
                _stopWatch.Start();
            }
        }

        private readonly object _currentLock = new object();
        private readonly List<StopwatchInterval> _intervals = new List<StopwatchInterval>();
        private readonly System.Diagnostics.Stopwatch _stopWatch = new System.Diagnostics.Stopwatch();
    }
}
