using System.Threading.Tasks;

namespace Syvetix.Abstractions.Events {
    /// <summary>
    /// The base of every event handler.
    /// </summary>
    public interface IEventHandler {
    }

    /// <summary>
    /// The contravariant TEvent lets a handler of a base event take derived events.
    /// </summary>
    public interface IEventHandler<in TEvent> : IEventHandler where TEvent : IEvent {
        /// <summary>The handle.</summary>
        /// <param name="e">The e.</param>
        Task Handle(TEvent e);
    }
}
