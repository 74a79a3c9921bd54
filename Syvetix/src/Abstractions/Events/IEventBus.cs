using System.Threading.Tasks;

namespace Syvetix.Abstractions.Events {
    /// <summary>Interface that defines the event bus.  </summary>
    public interface IEventBus {
        /// <summary>The trigger.</summary>
        /// <param name="eventData">The event data.</param>
        /// <typeparam name="TEvent">Event to trigger</typeparam>
        Task Trigger<TEvent>(TEvent eventData) where TEvent : IEvent;

        /// <summary>The trigger.</summary>
        /// <param name="eventSource">The event source.</param>
        /// <param name="eventData">The event data.</param>
        /// <typeparam name="TEvent">The Event to Trigger</typeparam>
        Task Trigger<TEvent>(object eventSource, TEvent eventData) where TEvent : IEvent;
    }
}
