/*
 * Gives string-backed types value equality and a per-type registry of allowed values. Instances
 * passed to Register become findable by Parse, ParseOrDefault, ParseOrNull and TryParse, which
 * search the bag stored under the type argument and match on Name or Value. Equality and hashing
 * use only Value, and a TypedString also equals a plain string with the same Value.
 */
using System;
using System.Collections.Concurrent;

namespace Syvetix.Abstractions.Domain
{
    public abstract class TypedString : IEquatable<string>, IEquatable<TypedString>
    {
        /// <summary>
        /// Keyed by the type argument given to Register, not the instance's runtime type, so
        /// TryParse finds values only when called with that same type argument.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ConcurrentBag<TypedString>> ValuesDictionary =
            new ConcurrentDictionary<Type, ConcurrentBag<TypedString>>();

        /// <summary>
        /// Name and Description fall back to value when omitted, so constructing with "red" alone
        /// gives all three the text "red".
        /// </summary>
        protected TypedString(string value, string name = null, string description = null)
        {
            Value = value;

            Name = name ?? value;
            Description = description ?? value;
        }

        protected TypedString()
        {
        }

        public string Name { get; }
        public string Value { get; }
        public string Description { get; }

        public static bool operator ==(TypedString a, TypedString b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }

            // Both sides are non-null here, so Equals(TypedString) decides, and it also requires
            // the same runtime type.
            return a.Equals(b);
        }

        public static bool operator ==(string a, TypedString b)
        {
            // A null TypedString on the right only equals a null string.
            return ReferenceEquals(b, null) ? ReferenceEquals(a, null) : b.Equals(a);
        }

        public static bool operator ==(TypedString a, string b)
        {
            return b == a;
        }

        public static implicit operator string(TypedString typedString)
        {
            return typedString.Value;
        }

        public static bool operator !=(TypedString a, TypedString b)
        {
            return !(a == b);
        }

        public static bool operator !=(string a, TypedString b)
        {
            // Like the TypedString-to-TypedString operator, this one negates the equality operator.
            return !(a == b);
        }

        public static bool operator !=(TypedString a, string b)
        {
            return !(b == a);
        }

        /// <summary>
        /// Unlike ParseOrDefault, a null input is rejected up front; a non-null input with no
        /// registered Name or Value match throws ArgumentOutOfRangeException.
        /// </summary>
        protected static TTypedString Parse<TTypedString>(string s) where TTypedString : TypedString
        {
            if (s == null)
            {
                throw new ArgumentNullException(nameof(s));
            }

            if (!TryParse(s, out TTypedString typedString))
            {
                throw new ArgumentOutOfRangeException(
                    nameof(s), $"\"{s}\" is not a valid string representation of type {typeof(TTypedString).FullName}."
                );
            }

            return typedString;
        }

        /// <summary>
        /// The default is used only when no match is found; TryParse still throws when nothing has
        /// been registered for the type.
        /// </summary>
        protected static TTypedString ParseOrDefault<TTypedString>(string s, TTypedString defaultValue)
            where TTypedString : TypedString
        {
            if (!TryParse(s, out TTypedString typedString))
            {
                typedString = defaultValue;
            }

            return typedString;
        }

        protected static TTypedString ParseOrNull<TTypedString>(string s)
            where TTypedString : TypedString
        {
            return ParseOrDefault<TTypedString>(s, null);
        }

        protected static TTypedString Register<TTypedString>(TTypedString typedString)
            where TTypedString : TypedString
        {
            // The bag is created on the first registration for a type, and adding the same
            // instance again keeps both copies in the bag.
            if (!ValuesDictionary.TryGetValue(typeof(TTypedString), out var values))
            {
                values = new ConcurrentBag<TypedString>();
                ValuesDictionary.TryAdd(typeof(TTypedString), values);
            }

            values.Add(typedString);
            return typedString;
        }

        protected static bool TryParse<TTypedString>(string s, out TTypedString typedString)
            where TTypedString : TypedString
        {
            // A type with no registered values is a setup error, not a failed parse, so even
            // ParseOrDefault and ParseOrNull throw here.
            if (!ValuesDictionary.TryGetValue(typeof(TTypedString), out var values))
            {
                throw new InvalidOperationException(
                    $"No values of type {typeof(TTypedString).FullName} have been registered. Call {nameof(Register)} for each valid value.");
            }

            // Returns the first match in bag enumeration order, comparing s ordinally with Name
            // and then Value, so a value with Name "Red" and Value "R" is found by either string.
            foreach (TypedString value in values)
            {
                if (s == value.Name || s == value.Value)
                {
                    typedString = (TTypedString)value;
                    return true;
                }
            }

            typedString = null;
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj is string s)
            {
                return Equals(s);
            }

            if (obj is TypedString typedString)
            {
                return typedString != null && Equals(typedString);
            }

            return false;
        }

        public bool Equals(string other)
        {
            return Value.Equals(other);
        }

        /// <summary>
        /// Instances of different derived types are never equal, even when their Value strings
        /// match.
        /// </summary>
        public bool Equals(TypedString other)
        {
            if (other is null || other.GetType() != GetType())
            {
                return false;
            }

            return Equals(other.Value);
        }

        public override int GetHashCode()
        {
            // A null Value hashes like the empty string, and a TypedString hashes the same as a
            // plain string with the same content, in line with Equals(string).
            return (Value ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
