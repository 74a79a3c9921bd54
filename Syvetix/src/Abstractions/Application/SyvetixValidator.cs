using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Syvetix.Abstractions.Application
{
    /// <summary>
    /// Validator that uses DataAnnotations to validate objects.
    /// </summary>
    public class SyvetixValidator : IValidator
    {
        /// <summary>
        /// Validates an object and returns whether or not validation passed.
        /// </summary>
        /// <param name="obj">The object to validate.</param>
        /// <param name="results">The validation results, if any.</param>
        /// <returns><see langword="true"/> if the object passed validation; otherwise, <see langword="false"/>.</returns>
        public bool ValidateObject(object obj, ICollection<ValidationResult> results)
        {
            // A null results collection gets a local list, so its errors are not visible to the
            // caller.
            results = results ?? new List<ValidationResult>();
            var context = new ValidationContext(obj);
            // Without validateAllProperties, only Required attributes and IValidatableObject are
            // checked, and other property attributes such as Range are skipped.
            return Validator.TryValidateObject(obj, context, results, true);
        }
    }
}
