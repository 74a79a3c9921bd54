/*
 * Supplies, for each exception type, one cached condition whose Requires overloads create
 * validators tied to that type. Each closed TException has its own static fields, computed once
 * when the type is first used. Condition is null when TException is abstract, so callers must
 * check it for null before use.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Syvetix.Conditions {
    internal static class AlternativeExceptionHelper<TException> where TException : Exception {
        internal static readonly AlternativeExceptionCondition Condition = BuildCondition();
        private sealed class AlternativeExceptionConditionInternal : AlternativeExceptionCondition {
            public override ConditionValidator<T> Requires<T>(T value) {
                // With no argument name given, the literal "value" is passed to the validator as
                // the name.
                return new RequiresWithCustomExceptionValidator<T, TException>("value", value);
            }

            public override ConditionValidator<T> Requires<T>(T value, string argumentName) {
                return new RequiresWithCustomExceptionValidator<T, TException>(argumentName, value);
            }
        }

        /// <summary>
        /// BuildCondition calls FindConstructor itself, so Condition does not rely on this field,
        /// which is initialized after it.
        /// </summary>
        internal static readonly System.Reflection.ConstructorInfo Constructor = FindConstructor();

        private static AlternativeExceptionCondition BuildCondition() {
            if (FindConstructor() != null)
                return new AlternativeExceptionConditionInternal();
            return null;
        }

        private static System.Reflection.ConstructorInfo FindConstructor() {
            if (typeof(TException).GetTypeInfo().IsAbstract)
                return null;

            // When several constructors are declared, the one picked depends on the order
            // reflection reports them in.
            return typeof(TException).GetTypeInfo().DeclaredConstructors.First();
        }
    }
}
