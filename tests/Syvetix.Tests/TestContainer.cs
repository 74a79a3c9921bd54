/*
 * Implements IIocContainer as a dictionary from service type to an ordered list of factory
 * delegates. Registrations append factories, Resolve calls the most recent one, and ResolveAll
 * calls each of them. Create picks the longest constructor whose parameter types are all
 * registered and resolves each argument through the same map. So dependencies must be registered
 * before the first resolve that needs them. Members outside this subset throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Syvetix.Abstractions.DependencyInjection;

namespace Syvetix.Tests
{
    // The library's callers hand in the container; this is the smallest one that the bootstrapper,
    // the processors and the event bus need: registrations, greediest-constructor injection, scopes as no-ops.
    public sealed class TestContainer : IIocContainer
    {
        /// <summary>
        /// A later registration for a type does not replace earlier ones; all are kept in order for
        /// ResolveAll.
        /// </summary>
        private readonly Dictionary<Type, List<Func<object>>> _map = new Dictionary<Type, List<Func<object>>>();

        private void Add(Type service, Func<object> factory)
        {
            if (!_map.TryGetValue(service, out var list)) _map[service] = list = new List<Func<object>>();
            list.Add(factory);
        }

        public bool IsRegistered<TType>() => IsRegistered(typeof(TType));
        public bool IsRegistered(Type type) => _map.ContainsKey(type);

        public void Register<TService>(DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton) where TService : class => Register(typeof(TService), lifeStyle);
        /// <summary>
        /// The given instance is captured, so every resolve returns that same object.
        /// </summary>
        public void Register<TService>(TService implementation) => Add(typeof(TService), () => implementation);
        public void Register(Type type, DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton) => Register(type, type, lifeStyle);
        public void Register<TType, TImpl>(DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton) where TType : class where TImpl : class, TType => Register(typeof(TType), typeof(TImpl), lifeStyle);

        public void Register(Type type, Type impl, DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton)
        {
            // Each call gets its own cache variable, so registering one type twice as a singleton
            // yields two separate instances. The singleton is built on first resolve; any other
            // life style creates a new object on every call.
            object single = null;
            Add(type, lifeStyle == DependencyLifeStyle.Singleton ? () => single ?? (single = Create(impl)) : (Func<object>)(() => Create(impl)));
        }

        public object Create(Type type)
        {
            // A parameterless constructor always qualifies, because All over no parameters is
            // true. If no constructor qualifies, First throws InvalidOperationException.
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
                .First(c => c.GetParameters().All(p => IsRegistered(p.ParameterType)));
            return ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        public T Create<T>() where T : class => (T)Create(typeof(T));
        /// <summary>
        /// An unregistered type throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public object Resolve(Type type) => _map[type].Last()();
        public T Resolve<T>() => (T)Resolve(typeof(T));
        /// <summary>
        /// Unlike Resolve, an unregistered type yields an empty list. The list is materialized, so
        /// each factory runs once per call.
        /// </summary>
        public IEnumerable<object> ResolveAll(Type type) => _map.TryGetValue(type, out var list) ? list.Select(f => f()).ToList() : new List<object>();
        public IEnumerable<T> ResolveAll<T>() => ResolveAll(typeof(T)).Cast<T>();

        /// <summary>
        /// The MemoryStream serves only as an IDisposable; disposing it affects no registration.
        /// </summary>
        public IDisposable BeginScope() => new System.IO.MemoryStream();

        public T Resolve<T>(object argumentsAsAnonymousType) => throw new NotSupportedException();
        public object Resolve(Type type, object argumentsAsAnonymousType) => throw new NotSupportedException();
        public void Override(Type type, object instance) => throw new NotSupportedException();
        public void Override<TService, TReplaceWith>() => throw new NotSupportedException();
        public void RegisterAssemblyByConvention(Assembly assembly) => throw new NotSupportedException();
        public void RegisterAssemblyByConvention(Assembly assembly, Func<Type, Type, bool> shouldRegister) => throw new NotSupportedException();
        public void UseCallContextScoping() { }
        public void UseThreadScoping() { }
    }
}
