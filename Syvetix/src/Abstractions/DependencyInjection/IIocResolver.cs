/*
 * Container contracts split into registration through IIocRegistrar and resolution through
 * IIocResolver, which IIocContainer joins along with two calls that pick how scopes are tracked.
 * Register overloads default to the Singleton lifestyle unless another DependencyLifeStyle is
 * passed, and Override replaces a registration with an instance or another type.
 * RegisterAssemblyByConvention scans an assembly, and its second overload takes a predicate over a
 * pair of types that decides what gets registered.
 */
using System;
using System.Collections.Generic;

namespace Syvetix.Abstractions.DependencyInjection {
    public interface IIocContainer: IIocRegistrar, IIocResolver {
        bool IsRegistered<TType>();
        bool IsRegistered(Type type);
        void UseCallContextScoping();
        void UseThreadScoping();
    }

    public interface IIocRegistrar {
        bool IsRegistered<TType>();
        bool IsRegistered(Type type);
        void Override(Type type, object instance);
        void Override<TService, TReplaceWith>();
        void Register<TService>(DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton)
            where TService : class;
        void Register<TService>(TService implementation);
        void Register(Type type, DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton);
        void Register<TType, TImpl>(DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton)
            where TType : class where TImpl : class, TType;
        void Register(Type type, Type impl, DependencyLifeStyle lifeStyle = DependencyLifeStyle.Singleton);
        void RegisterAssemblyByConvention(System.Reflection.Assembly assembly);
        void RegisterAssemblyByConvention(System.Reflection.Assembly assembly, Func<Type, Type, bool> shouldRegister);
    }

    public interface IIocResolver {
        IDisposable BeginScope();
        T Create<T>() where T : class;
        object Create(Type type);
        bool IsRegistered<TType>();
        bool IsRegistered(Type type);
        T Resolve<T>();
        T Resolve<T>(object argumentsAsAnonymousType);
        /// <summary>
        /// CommandProcessor calls this with a handler type closed at run time, which a generic
        /// Resolve&lt;T&gt; cannot express.
        /// </summary>
        object Resolve(Type type);
        object Resolve(Type type, object argumentsAsAnonymousType);

        IEnumerable<T> ResolveAll<T>();

        IEnumerable<object> ResolveAll(Type type);
    }
}
