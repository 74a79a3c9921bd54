using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Syvetix.Abstractions.DependencyInjection;
using Syvetix.Abstractions.Logging;

namespace Syvetix.Abstractions.Events
{
    /// <summary>
    /// Implements <see cref="IEventBus"/> to trigger events in the current process.
    /// </summary>
    public class InProcessEventBus : IEventBus, ISingletonDependency
    {
        /// <summary>
        /// Creates a new instance of <see cref="InProcessEventBus"/> class.
        /// </summary>
        public InProcessEventBus(IIocResolver resolver)
        {
            // Logging stays silent until a container sets the Logger property.
            Resolver = resolver;
            Logger = NullLogger.Instance;
        }

        /// <summary>
        /// A logger to log debug information.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// The IOC resolver for this event bus.
        /// </summary>
        private IIocResolver Resolver { get; }

        /// <summary>
        /// Triggers an event.
        /// </summary>
        /// <typeparam name="TEvent">The type of the event data.</typeparam>
        /// <param name="eventData">The event being triggered.</param>
        public Task Trigger<TEvent>(TEvent eventData)
            where TEvent : IEvent
        {
            // A null source overwrites any EventSource that was already set on the event.
            return Trigger(null, eventData);
        }

        /// <summary>
        /// Triggers an event.
        /// </summary>
        /// <typeparam name="TEvent">The type of the event data.</typeparam>
        /// <param name="eventSource">The source of the event.</param>
        /// <param name="eventData">The event being triggered.</param>
        public async Task Trigger<TEvent>(object eventSource, TEvent eventData) where TEvent : IEvent
        {
            // The event object is changed, so the source set here replaces any earlier value.
            eventData.EventSource = eventSource;
            // Handlers are found by the event's runtime type, not by TEvent. Handlers registered
            // only for a base type are not resolved.
            var handlerType = typeof(IEventHandler<>).MakeGenericType(eventData.GetType());
            // The scope stays open until every handler task finishes, so scoped dependencies live
            // through the async work.
            using (Resolver.BeginScope())
            {
                var handlers = Resolver.ResolveAll(handlerType);
                var tasks = new List<Task>();
                // Dynamic dispatch calls Handle for the closed generic type that reflection built
                // at runtime. With no handlers, WhenAll finishes at once.
                foreach (dynamic handler in handlers)
                {
                    // All handlers start before any of them is awaited. They may run at the same
                    // time, and a failure surfaces after all have finished.
                    tasks.Add(handler.Handle((dynamic) eventData));
                }
                await Task.WhenAll(tasks);
            }
        }
    }
}
