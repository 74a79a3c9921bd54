using System;

namespace Syvetix.Abstractions.Events
{
    /// <summary>
    /// Basic implementation for <see cref="IEvent"/>.
    /// </summary>
    [Serializable]
    public abstract class SyvetixEvent : IEvent
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        protected SyvetixEvent()
        {
            // The time is taken in UTC when the event object is built, not when it is triggered.
            EventTimeUtc = DateTime.UtcNow;
        }

        /// <summary>
        /// Time when this event is triggered.
        /// </summary>
        public DateTime EventTimeUtc { get; set; }

        /// <summary>
        /// The source of the event.
        /// Optional.
        /// </summary>
        public object EventSource { get; set; }
    }
}
