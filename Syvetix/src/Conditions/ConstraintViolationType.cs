/*
 * Kinds of condition failure; Default, the first member, is the enum's default value.
 */
namespace Syvetix.Conditions {
    public enum ConstraintViolationType {
        Default,
        OutOfRangeViolation,
        InvalidEnumViolation,
    }
}
