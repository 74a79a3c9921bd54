/*
 * Wraps a reference that may be null so callers can test HasValue instead of comparing to null. A
 * default instance and one built from null both report no value. The implicit conversion lets a T,
 * or null, be returned where an Optional is expected, as EmailAddress.TryParse does.
 */
using System;

namespace Syvetix
{
    [Serializable]
    public struct Optional<T> where T : class
    {
        private T _value;
        public Optional(T value)
        {
            _value = value;
        }

        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public Boolean HasValue
        {
            get
            {
                return Value != null;
            }
        }

        public Boolean HasNoValue
        {
            get
            {
                return Value == null;
            }
        }

        public T GetValueOrNull()
        {
            return HasValue ? Value : null;
        }

        public T GetValueOrDefault(T defaultValue)
        {
            return HasValue ? Value : defaultValue;
        }

        public override String ToString()
        {
            // An empty optional prints as an empty string instead of throwing.
            return HasValue ? Value.ToString() : String.Empty;
        }

        public static implicit operator Optional<T>(T value)
        {
            return new Optional<T>(value);
        }
    }
}
