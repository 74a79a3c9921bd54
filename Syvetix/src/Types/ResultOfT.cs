namespace Syvetix.Types {
    /// <summary>
    /// Success carries a value; on failure Value is the default of T.
    /// </summary>
    public class Result<T> : Result {
        /// <summary>
        /// Attaches a success Result.
        /// </summary>
        public Result(T value) {
            _value = value;
        }

        /// <summary>
        /// Attaches a failure result.
        /// </summary>
        /// <param name="errors">Errors</param>
        public Result(params string[] errors) : base(errors) {
            _value = default(T);
        }

        private readonly T _value;

        public T Value {
            get { return _value; }
        }

        /// <summary>
        /// Converting a failed result yields default(T) rather than throwing; a null result throws.
        /// </summary>
        public static implicit operator T(Result<T> value) {
            return value.Value;
        }
    }
}
