using System;
using System.ComponentModel;

namespace Syvetix.Conditions {
    /// <summary>
    /// Represents a condition with an alternative exception.
    /// </summary>
    public abstract class AlternativeExceptionCondition {
        /// <summary>
        /// Creates a validator for the given argument value.
        /// </summary>
        /// <typeparam name="T">The type of the argument.</typeparam>
        /// <param name="value">The argument value to check.</param>
        /// <returns>The condition validator.</returns>
        public abstract ConditionValidator<T> Requires<T>(T value);

        /// <summary>
        /// Creates a validator for the given argument value.
        /// </summary>
        /// <typeparam name="T">The type of the argument.</typeparam>
        /// <param name="value">The argument value to check.</param>
        /// <param name="argumentName">The name of the argument.</param>
        /// <returns>The condition validator.</returns>
        public abstract ConditionValidator<T> Requires<T>(T value, string argumentName);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets the type instance of the current instance.
        /// </summary>
        /// <returns>The type instance.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Type GetType() {
            return base.GetType();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string ToString() {
            return base.ToString();
        }
    }
}
