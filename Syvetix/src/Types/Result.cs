using System;
using System.Collections.Generic;

namespace Syvetix.Types {
    using Conditions;

    /// <summary>
    /// Success carries an empty error list; failure always carries at least one error.
    /// </summary>
    [Serializable]
    public class Result {
        /// <summary>
        /// Attaches a success Result.
        /// </summary>
        public Result() {
            // An empty array, not null, so callers can enumerate Errors without a null check.
            IsSuccess = true;
            Errors = new string[0];
        }

        /// <summary>
        /// Attaches a failure result.
        /// </summary>
        /// <param name="errors">Errors</param>
        public Result(params string[] errors) {
            errors.Requires("errors").IsNotNull();
            errors.Requires("errors").IsNotEmpty();
            IsSuccess = false;
            Errors = errors;
        }

        /// <summary>
        /// Attaches a failure result.
        /// </summary>
        /// <param name="errors">Errors</param>
        public Result(IEnumerable<string> errors) {
            errors.Requires("errors").IsNotNull();
            errors.Requires("errors").IsNotEmpty();
            IsSuccess = false;
            // The sequence is stored as given, not copied, so later changes to the source or a
            // lazy sequence show through Errors.
            Errors = errors;
        }

        public bool IsSuccess { get; }

        public bool IsFailure {
            get { return !IsSuccess; }
        }

        public IEnumerable<string> Errors { get; }

        #region Static Constructors

        /// <summary>
        /// Returns failure result with errors.
        /// </summary>
        /// <param name="errors">Errors</param>
        /// <returns>Result</returns>
        public static Result Fail(params string[] errors) {
            // Checks repeat the constructor's so the failure is reported at the factory call.
            errors.Requires("errors").IsNotNull();
            errors.Requires("errors").IsNotEmpty();
            return new Result(errors);
        }

        /// <summary>
        /// Returns failure result with errors.
        /// </summary>
        /// <param name="errors">Errors</param>
        /// <returns>Result</returns>
        public static Result Fail(IEnumerable<string> errors) {
            errors.Requires("errors").IsNotNull();
            errors.Requires("errors").IsNotEmpty();
            return new Result(errors);
        }

        /// <summary>
        /// Returns successful result.
        /// </summary>
        /// <returns>Result</returns>
        public static Result Ok() {
            return new Result();
        }

        #endregion
    }
}
