using System;
using System.Linq;
using System.Threading;


namespace Syvetix.Extensions {
    /// <summary>
    /// Retry helpers. Every Func and Action overload ends up in the core
    /// ExecuteWithRetries(Func&lt;TResult&gt;, ExceptionHandlerDelegate, TimeSpan[]), so the
    /// attempt count, sleeps and final-exception handling are all decided there.
    /// </summary>
    public static class FuncExtensions {


        #region EXECUTE WITH RETRIES


        /// <summary>
        /// Default final-exception handler: it ignores the exception and always answers Throw, so
        /// without a caller handler the last failure is rethrown. A null handler passed to any
        /// overload is replaced by this one in the core method.
        /// </summary>
        private static ExceptionHandlerDelegate NullExceptionHandler { get; } = new
            ExceptionHandlerDelegate(_ => ExceptionHandlerResult.Throw);


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// eg:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="TResult">Return type of the specified Func.</typeparam>
        /// <param name="fn">Function to execute.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<TResult>(this Func<TResult> fn, params TimeSpan[] delays) {
            // Delegates to the core with the rethrowing handler. Attempts equal delays.Length + 1,
            // so calling with no delays runs fn once and lets its exception through.
            return fn.ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified delegate.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// eg:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="TResult">Return type of the specified Func.</typeparam>
        /// <param name="fn">Function to execute.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<TResult>(this Func<TResult> fn, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Normalises a null handler to the rethrowing default, so every overload can pass
            // handleLastException through unchecked.
            handleLastException = handleLastException ?? NullExceptionHandler;
            // An explicit null delays array is treated as empty: one attempt and no sleeps, not a
            // NullReferenceException.
            delays = delays ?? Enumerable.Empty<TimeSpan>().ToArray();

            // Stays default(TResult) when every attempt fails and the handler swallows the final
            // exception, and that is the value returned.
            var result = default(TResult);
            // The upper bound is inclusive, so there is one attempt per delay plus the first: two
            // delays give three attempts.
            for (var i = 0; i <= delays.Length; ++i) {
                try {
                    result = fn();
                    // The first success ends the loop. Later delays are never slept and fn is not
                    // called again.
                    break;
                } catch (Exception ex) {

                    // Only the failure of the final attempt reaches the handler. Earlier
                    // exceptions are discarded after their sleep and never seen by the caller.
                    if (i >= delays.Length) {
                        // The handler runs inside the catch. An exception it throws replaces ex,
                        // and any answer other than Throw lets the loop end with the default
                        // result.
                        if (handleLastException(ex) == ExceptionHandlerResult.Throw) {
                            // A bare throw rethrows ex with its original stack trace.
                            throw;
                        }
                    } else {
                        // The sleep comes before the next attempt and blocks the calling thread.
                        // delays[i] is the wait after attempt i fails. A negative TimeSpan other
                        // than -1 ms makes Thread.Sleep throw ArgumentOutOfRangeException here,
                        // and that escapes without reaching the handler.
                        Thread.Sleep(delays[i]);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, TResult>(this Func<T1, TResult> fn, T1 a1, params TimeSpan[] delays) {
            // a1 is captured once, so every retry calls fn with the same argument value or
            // reference. Any state fn changes on it persists between attempts.
            return new Func<TResult>(() => fn(a1)).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, TResult>(this Func<T1, TResult> fn, T1 a1, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Wraps fn into a parameterless Func so the core loop can retry it. A null
            // handleLastException becomes the default rethrowing handler in the core.
            return new Func<TResult>(() => fn(a1)).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, TResult>(this Func<T1, T2, TResult> fn, T1 a1, T2 a2, params TimeSpan[] delays) {
            // a1 and a2 are captured once and reused unchanged on every attempt, and the final
            // exception is rethrown by the default handler.
            return new Func<TResult>(() => fn(a1, a2)).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, TResult>(this Func<T1, T2, TResult> fn, T1 a1, T2 a2, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Same wrapping as the two-argument form, but the caller's handler decides whether the
            // last exception is rethrown or swallowed into default(TResult).
            return new Func<TResult>(() => fn(a1, a2)).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, TResult>(this Func<T1, T2, T3, TResult> fn, T1 a1, T2 a2, T3 a3, params TimeSpan[] delays) {
            // The three arguments are fixed when the closure is built, so every retry calls fn
            // with the same values. The default handler rethrows the last failure.
            return new Func<TResult>(() => fn(a1, a2, a3)).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, TResult>(this Func<T1, T2, T3, TResult> fn, T1 a1, T2 a2, T3 a3, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Passes the caller's handler through. A null handler still rethrows because the core
            // substitutes NullExceptionHandler.
            return new Func<TResult>(() => fn(a1, a2, a3)).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="a4">Argument to pass to the function.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, T4, TResult>(this Func<T1, T2, T3, T4, TResult> fn, T1 a1, T2 a2, T3 a3, T4 a4, params TimeSpan[] delays) {
            // The four arguments are captured at call time and reused for every attempt, and the
            // last exception is rethrown.
            return new Func<TResult>(() => fn(a1, a2, a3, a4)).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="a4">Argument to pass to the function.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, T4, TResult>(this Func<T1, T2, T3, T4, TResult> fn, T1 a1, T2 a2, T3 a3, T4 a4, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Four-argument form with a caller-chosen final handler. A swallowed failure returns
            // default(TResult).
            return new Func<TResult>(() => fn(a1, a2, a3, a4)).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="a4">Argument to pass to the function.</param>
        /// <param name="a5">Argument to pass to the function.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, T4, T5, TResult>(this Func<T1, T2, T3, T4, T5, TResult> fn, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, params TimeSpan[] delays) {
            // The five arguments are captured once and reused on each retry, with the default
            // rethrowing handler.
            return new Func<TResult>(() => fn(a1, a2, a3, a4, a5)).ExecuteWithRetries(NullExceptionHandler, delays);

        }


        /// <summary>
        /// Executes the specified function.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the function.
        /// If all attempts to execute the function fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the function 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="fn">Function to execute.  Function should not have any side effects (unless that is intentional, as this function will call it multiple times).</param>
        /// <param name="a1">Argument to pass to the function.</param>
        /// <param name="a2">Argument to pass to the function.</param>
        /// <param name="a3">Argument to pass to the function.</param>
        /// <param name="a4">Argument to pass to the function.</param>
        /// <param name="a5">Argument to pass to the function.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        /// <returns>The result of the specified function or default(TResult) if no values are returned.</returns>
        public static TResult ExecuteWithRetries<T1, T2, T3, T4, T5, TResult>(this Func<T1, T2, T3, T4, T5, TResult> fn, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Five-argument form routing the caller's handler to the core. Attempts are still
            // delays.Length + 1.
            return new Func<TResult>(() => fn(a1, a2, a3, a4, a5)).ExecuteWithRetries(handleLastException, delays);

        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <param name="action">Action to execute.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries(this Action action, params TimeSpan[] delays) {
            // The action is adapted to Func<object> so it shares the core retry loop. The null
            // result is discarded, so a swallowed final exception is invisible to the caller.
            NullFunc(action).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <param name="action">Action to execute.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries(this Action action, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Action form with a caller handler. When it does not answer Throw, the method returns
            // normally after the last failure.
            NullFunc(action).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1>(this Action<T1> action, T1 a1, params TimeSpan[] delays) {
            // a1 is captured by NullFunc, so each retry runs the action with the same argument.
            NullFunc(action, a1).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1>(this Action<T1> action, T1 a1, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Single-argument action with a caller-chosen handler. Returning normally does not
            // mean the action succeeded.
            NullFunc(action, a1).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2>(this Action<T1, T2> action, T1 a1, T2 a2, params TimeSpan[] delays) {
            // Both arguments are captured once, and a final failure is rethrown by the default
            // handler.
            NullFunc(action, a1, a2).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2>(this Action<T1, T2> action, T1 a1, T2 a2, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Two-argument action with a caller handler. A swallowed last exception leaves no
            // trace for the caller.
            NullFunc(action, a1, a2).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3>(this Action<T1, T2, T3> action, T1 a1, T2 a2, T3 a3, params TimeSpan[] delays) {
            // Three arguments are captured at call time and reused on every retry, and the last
            // failure is rethrown.
            NullFunc(action, a1, a2, a3).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3>(this Action<T1, T2, T3> action, T1 a1, T2 a2, T3 a3, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Three-argument action with a caller handler, which decides alone whether the final
            // exception escapes.
            NullFunc(action, a1, a2, a3).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="a4">Argument to pass to the action.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 a1, T2 a2, T3 a3, T4 a4, params TimeSpan[] delays) {
            // Four arguments are captured once. The default handler rethrows after the last delay
            // is used up.
            NullFunc(action, a1, a2, a3, a4).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="a4">Argument to pass to the action.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 a1, T2 a2, T3 a3, T4 a4, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Four-argument action with a caller handler, passed unchanged to the core loop.
            NullFunc(action, a1, a2, a3, a4).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="a4">Argument to pass to the action.</param>
        /// <param name="a5">Argument to pass to the action.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3, T4, T5>(this Action<T1, T2, T3, T4, T5> action, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, params TimeSpan[] delays) {
            // Five arguments are captured once and reused on every attempt, and the final failure
            // is rethrown.
            NullFunc(action, a1, a2, a3, a4, a5).ExecuteWithRetries(NullExceptionHandler, delays);
        }


        /// <summary>
        /// Executes the specified action.
        /// The execution is retried if an exception is thrown and there are specified remaining delays and attempts.
        /// The number of attempts should be the number of delays specified plus an original attempt at executing the action.
        /// If all attempts to execute the action fails (at all, presumably due to exceptions), the exception thrown runs through an exception handler to determine if it should be thrown again or quietly ignored (null result is returned).
        /// Note: the action should no have side effects (unless that is intended), as it may be called multiple times.
        /// <code>
        /// <![CDATA[
        /// example:
        /// fn.ExecuteWithRetries(new DateTime(1979, 11, 14), new TimeSpan(0, 0, 0, 30), new TimeSpan(0, 0, 5, 15));
        /// ]]>
        /// </code>
        /// will try to execute the action 3 times in total
        /// the first time immediately (since there is no initial delay specified),
        /// the second time after waiting 30 seconds,
        /// and the third time after waiting 5 minutes.
        /// If the third time also fails, the exception is run through the exception handler to determine whether or not the exception should be thrown.
        /// If no exception handler is specified, the default NullExceptionHandler is used, which returns ExceptionHandlerResult.Throw.
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        /// <typeparam name="T4"></typeparam>
        /// <typeparam name="T5"></typeparam>
        /// <param name="action">Action to execute.</param>
        /// <param name="a1">Argument to pass to the action.</param>
        /// <param name="a2">Argument to pass to the action.</param>
        /// <param name="a3">Argument to pass to the action.</param>
        /// <param name="a4">Argument to pass to the action.</param>
        /// <param name="a5">Argument to pass to the action.</param>
        /// <param name="handleLastException">Method handle the final exception. The method should return an ExceptionHandlerResult.</param>
        /// <param name="delays">Times to wait between reattempts.</param>
        public static void ExecuteWithRetries<T1, T2, T3, T4, T5>(this Action<T1, T2, T3, T4, T5> action, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, ExceptionHandlerDelegate handleLastException, params TimeSpan[] delays) {
            // Five-argument action with a caller handler. The core handles null delays and a null
            // handler.
            NullFunc(action, a1, a2, a3, a4, a5).ExecuteWithRetries(handleLastException, delays);
        }


        /// <summary>
        /// Adapts an Action to Func&lt;object&gt; so the action overloads can reuse the Func retry
        /// loop. The null it returns is never read by a caller.
        /// </summary>
        private static Func<object> NullFunc(Action action) {
            return () => {
                action();
                return null;
            };
        }


        /// <summary>
        /// The argument is bound when the closure is made, not at each call, so every retry sees
        /// the same a1.
        /// </summary>
        private static Func<object> NullFunc<T1>(Action<T1> action, T1 a1) {
            return () => {
                action(a1);
                return null;
            };
        }


        /// <summary>
        /// Binds both arguments at creation, so retries repeat the same call.
        /// </summary>
        private static Func<object> NullFunc<T1, T2>(Action<T1, T2> action, T1 a1, T2 a2) {
            return () => {
                action(a1, a2);
                return null;
            };
        }


        /// <summary>
        /// Binds the three arguments once. Exceptions from the action pass through unchanged to the
        /// retry loop.
        /// </summary>
        private static Func<object> NullFunc<T1, T2, T3>(Action<T1, T2, T3> action, T1 a1, T2 a2, T3 a3) {
            return () => {
                action(a1, a2, a3);
                return null;
            };
        }


        /// <summary>
        /// Binds the four arguments once, returning null so the shape matches Func&lt;object&gt;.
        /// </summary>
        private static Func<object> NullFunc<T1, T2, T3, T4>(Action<T1, T2, T3, T4> action, T1 a1, T2 a2, T3 a3, T4 a4) {
            return () => {
                action(a1, a2, a3, a4);
                return null;
            };
        }


        /// <summary>
        /// Binds the five arguments once, which is the largest arity any overload here supports.
        /// </summary>
        private static Func<object> NullFunc<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> action, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) {
            return () => {
                action(a1, a2, a3, a4, a5);
                return null;
            };
        }


        #endregion


    }
}
