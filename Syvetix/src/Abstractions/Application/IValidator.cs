/*
 * Validates an object into a results collection; CommandProcessor throws when it returns false.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Syvetix.Abstractions.Application {
    public interface IValidator {
        bool ValidateObject(object obj, ICollection<ValidationResult> results);
    }
}
