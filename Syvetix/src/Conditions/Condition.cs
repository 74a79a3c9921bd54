/*
 * Requires and Ensures wrap a value and its name in a validator. Each check extension tests
 * validator.Value and, on failure, calls ThrowException with the expectation phrase, an optional
 * description and a violation type. It then returns the same validator so checks chain. Range
 * checks pass OutOfRangeViolation, the others Default.
 */
using System;
using System.Collections;

namespace Syvetix.Conditions {
    /// <summary>
    /// Entry point of the validation chains (Requires checks arguments, Ensures checks results)
    /// and the checks; each check returns the validator so checks can follow one another.
    /// </summary>
    public static class Condition {
        public static ConditionValidator<T> Requires<T>(T value) {
            // With no name given, the name used is "value".
            return new RequiresValidator<T>("value", value);
        }

        public static ConditionValidator<T> Requires<T>(T value, string argumentName) {
            return new RequiresValidator<T>(argumentName, value);
        }

        public static ConditionValidator<T> Ensures<T>(T value, string argumentName) {
            return new EnsuresValidator<T>(argumentName, value);
        }

        /// <summary>
        /// The class constraint keeps value types, which cannot be null, out of this check.
        /// </summary>
        public static ConditionValidator<T> IsNotNull<T>(this ConditionValidator<T> validator) where T : class {
            if (validator.Value == null) {
                validator.ThrowException("not be null", null, ConstraintViolationType.Default);
            }
            return validator;
        }

        /// <summary>
        /// Unlike IsNotNullOrWhiteSpace below, a string of spaces passes here; only null and ""
        /// fail.
        /// </summary>
        public static ConditionValidator<string> IsNotNullOrEmpty(this ConditionValidator<string> validator) {
            if (string.IsNullOrEmpty(validator.Value)) {
                validator.ThrowException("not be null or an empty string", null, ConstraintViolationType.Default);
            }
            return validator;
        }

        public static ConditionValidator<string> IsNotNullOrWhiteSpace(this ConditionValidator<string> validator) {
            if (string.IsNullOrWhiteSpace(validator.Value)) {
                validator.ThrowException("not be null or white space", null, ConstraintViolationType.Default);
            }
            return validator;
        }

        /// <summary>
        /// Null passes; only a string made of nothing but white space fails.
        /// </summary>
        public static ConditionValidator<string> IsNotWhiteSpace(this ConditionValidator<string> validator) {
            // An empty string fails too, its trimmed length being 0. For example, "" and " " fail,
            // while null and "a " pass.
            if (validator.Value != null && validator.Value.Trim().Length == 0) {
                validator.ThrowException("not be white space", null, ConstraintViolationType.Default);
            }
            return validator;
        }

        /// <summary>
        /// Null passes (IsNotNull checks that); a collection without elements fails.
        /// </summary>
        public static ConditionValidator<T> IsNotEmpty<T>(this ConditionValidator<T> validator) where T : IEnumerable {
            // Asking the enumerator for a first element avoids counting. A lazy sequence is
            // started to do so, and an empty string, as an IEnumerable of chars, fails.
            if (validator.Value != null && !validator.Value.GetEnumerator().MoveNext()) {
                validator.ThrowException("not be empty", null, ConstraintViolationType.Default);
            }
            return validator;
        }

        public static ConditionValidator<bool> IsTrue(this ConditionValidator<bool> validator) {
            return validator.IsTrue(null);
        }

        public static ConditionValidator<bool> IsTrue(this ConditionValidator<bool> validator, string conditionDescription) {
            // A false value throws with the caller's description, which is null when the shorter
            // overload is used.
            if (!validator.Value) {
                validator.ThrowException("be true", conditionDescription, ConstraintViolationType.Default);
            }
            return validator;
        }

        public static ConditionValidator<T> IsGreaterThan<T>(this ConditionValidator<T> validator, T minValue) where T : IComparable<T> {
            // Equality fails: with 5 and minValue 5, CompareTo gives 0 and the check throws. The
            // message uses minValue's string form, as in "be greater than 5".
            if (validator.Value.CompareTo(minValue) <= 0) {
                validator.ThrowException("be greater than " + minValue, null, ConstraintViolationType.OutOfRangeViolation);
            }
            return validator;
        }

        public static ConditionValidator<T> IsGreaterOrEqual<T>(this ConditionValidator<T> validator, T minValue) where T : IComparable<T> {
            return validator.IsGreaterOrEqual(minValue, null);
        }

        public static ConditionValidator<T> IsGreaterOrEqual<T>(this ConditionValidator<T> validator, T minValue, string conditionDescription) where T : IComparable<T> {
            // Here equality passes: 5 against minValue 5 gives 0, which is not below 0.
            if (validator.Value.CompareTo(minValue) < 0) {
                validator.ThrowException("be greater or equal to " + minValue, conditionDescription, ConstraintViolationType.OutOfRangeViolation);
            }
            return validator;
        }

        public static ConditionValidator<T> IsLessOrEqual<T>(this ConditionValidator<T> validator, T maxValue) where T : IComparable<T> {
            return validator.IsLessOrEqual(maxValue, null);
        }

        public static ConditionValidator<T> IsLessOrEqual<T>(this ConditionValidator<T> validator, T maxValue, string conditionDescription) where T : IComparable<T> {
            // 5 against maxValue 5 passes; 6 gives a positive result and throws.
            if (validator.Value.CompareTo(maxValue) > 0) {
                validator.ThrowException("be less or equal to " + maxValue, conditionDescription, ConstraintViolationType.OutOfRangeViolation);
            }
            return validator;
        }
    }
}
