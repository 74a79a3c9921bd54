using System;

namespace Syvetix.Conditions {
    /// <summary>
    /// Holds the value under test and its name; each failed check throws through
    /// <see cref="ThrowException"/>.
    /// </summary>
    public abstract class ConditionValidator<T> {
        public readonly string ArgumentName;

        public readonly T Value;

        protected ConditionValidator(string argumentName, T value) {
            ArgumentName = argumentName;
            Value = value;
        }

        internal void ThrowException(string condition, string additionalMessage, ConstraintViolationType type) {
            string message = string.IsNullOrEmpty(additionalMessage)
                ? $"{ArgumentName} should {condition}."
                : $"{ArgumentName} should {condition}. {additionalMessage}";
            ThrowExceptionCore(message, type);
        }

        protected abstract void ThrowExceptionCore(string message, ConstraintViolationType type);
    }

    /// <summary>
    /// Preconditions: a null value throws ArgumentNullException, a value out of range
    /// ArgumentOutOfRangeException, any other failure ArgumentException.
    /// </summary>
    internal sealed class RequiresValidator<T> : ConditionValidator<T> {
        internal RequiresValidator(string argumentName, T value) : base(argumentName, value) { }

        protected override void ThrowExceptionCore(string message, ConstraintViolationType type) {
            if (Value == null && type == ConstraintViolationType.Default) {
                throw new ArgumentNullException(ArgumentName, message);
            }
            if (type == ConstraintViolationType.OutOfRangeViolation) {
                throw new ArgumentOutOfRangeException(ArgumentName, message);
            }
            throw new ArgumentException(message, ArgumentName);
        }
    }

    /// <summary>
    /// Postconditions: a failure means the code itself is wrong, so it throws PostconditionException.
    /// </summary>
    internal sealed class EnsuresValidator<T> : ConditionValidator<T> {
        internal EnsuresValidator(string argumentName, T value) : base(argumentName, value) { }

        protected override void ThrowExceptionCore(string message, ConstraintViolationType type) {
            throw new PostconditionException("Postcondition '" + message + "' failed.");
        }
    }

    /// <summary>
    /// Throws the caller's own exception type, built through its first declared constructor.
    /// </summary>
    internal sealed class RequiresWithCustomExceptionValidator<T, TException> : ConditionValidator<T> where TException : Exception {
        internal RequiresWithCustomExceptionValidator(string argumentName, T value) : base(argumentName, value) { }

        protected override void ThrowExceptionCore(string message, ConstraintViolationType type) {
            var constructor = AlternativeExceptionHelper<TException>.Constructor;
            var parameters = constructor.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++) {
                if (parameters[i].ParameterType == typeof(string)) {
                    args[i] = message;
                    message = null;
                }
            }
            throw (TException)constructor.Invoke(args);
        }
    }

    /// <summary>
    /// Thrown when a postcondition checked with Condition.Ensures fails.
    /// </summary>
    [Serializable]
    public class PostconditionException : Exception {
        public PostconditionException(string message) : base(message) { }
    }
}
