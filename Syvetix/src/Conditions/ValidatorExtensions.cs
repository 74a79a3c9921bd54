namespace Syvetix.Conditions {
    /// <summary>
    /// Starts a precondition chain on any value: x.Requires("x").
    /// </summary>
    public static class ValidatorExtensions {
        public static ConditionValidator<T> Requires<T>(this T value, string argumentName) {
            return Condition.Requires(value, argumentName);
        }
    }
}
