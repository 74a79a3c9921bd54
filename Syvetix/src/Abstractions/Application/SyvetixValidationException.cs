using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Syvetix.Exceptions;

namespace Syvetix.Abstractions.Application
{
    /// <summary>
    /// An exception type that is thrown when a validation error occurs.
    /// </summary>
    [Serializable]
    public class SyvetixValidationException : UserFacingException
    {
        /// <summary>
        /// Constructs a new SyvetixValidationException with a validation result consisting of a message with no
        /// member names.
        /// </summary>
        /// <param name="error">The validation error message.</param>
        public SyvetixValidationException(string error) : base(error)
        {
            // A single error becomes one result with no member names.
            ValidationErrors = new List<ValidationResult> {new ValidationResult(error)};
        }

        /// <summary>
        /// Constructs a new SyvetixValidationException from a collection of validation results.
        /// The message for the exception is a concatenation of the error messages from each error in the collection.
        /// </summary>
        /// <param name="errors">The validation results.</param>
        public SyvetixValidationException(ICollection<ValidationResult> errors) : base(GetMessage(errors))
        {
            // The errors are copied, so later changes to the caller's collection do not change
            // ValidationErrors.
            ValidationErrors = errors.ToList().AsReadOnly();
        }

        /// <summary>
        /// Constructs a new SyvetixValidationException from an array of validation results.
        /// The message for the exception is a concatenation of the error messages from each error in the collection.
        /// </summary>
        /// <param name="errors">The validation results.</param>
        public SyvetixValidationException(params ValidationResult[] errors) : base(GetMessage(errors))
        {
            // A null array passes GetMessage, which returns an empty string, but ToList then
            // throws.
            ValidationErrors = errors.ToList().AsReadOnly();
        }

        /// <summary>
        /// The validation errors.
        /// </summary>
        public IReadOnlyCollection<ValidationResult> ValidationErrors { get; }

        /// <summary>
        /// Gets the message to use for a SyvetixValidationException with the specified validation results.
        /// </summary>
        /// <param name="errors">The validation results.</param>
        /// <returns>The message.</returns>
        public static string GetMessage(IEnumerable<ValidationResult> errors)
        {
            // Messages are joined with a comma and a space. Errors "A" and "B" give "A, B".
            return errors != null ? string.Join(", ", errors.Select(e => e.ErrorMessage)) : string.Empty;
        }
    }
}
