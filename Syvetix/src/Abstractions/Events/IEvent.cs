using System;

namespace Syvetix.Abstractions.Events {
    /// <summary>Interface for the Event bus events.  </summary>
    public interface IEvent {
        /// <summary>Gets or sets the event time utc.</summary>
        DateTime EventTimeUtc { get; set; }

        /// <summary>Gets or sets the event source.</summary>
        object EventSource { get; set; }
    }
}
