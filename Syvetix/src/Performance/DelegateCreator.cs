/*
 * Wraps a method with one argument in a Func<TTarget, object, object>, so it can be called with
 * untyped arguments through a typed delegate.
 */
using System;
using System.Reflection;

namespace Syvetix.Performance {
    public static class DelegateCreator {
        public static Func<TTarget, object, object> Create<TTarget>(MethodInfo method) where TTarget : class {
            return (Func<TTarget, object, object>)typeof(DelegateCreator)
                .GetMethod("CreateHelper", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(typeof(TTarget), method.GetParameters()[0].ParameterType, method.ReturnType)
                .Invoke(null, new object[] { method });
        }

        private static Func<TTarget, object, object> CreateHelper<TTarget, TParam, TReturn>(MethodInfo method) where TTarget : class {
            Func<TTarget, TParam, TReturn> func = (Func<TTarget, TParam, TReturn>)Delegate.CreateDelegate(typeof(Func<TTarget, TParam, TReturn>), method);
            // The wrapper casts the argument to TParam on each call, so an argument of the wrong
            // type throws InvalidCastException; value-type results are boxed.
            return (target, param) => func(target, (TParam)param);
        }
    }
}
