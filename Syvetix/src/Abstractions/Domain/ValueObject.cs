/*
 * Gives derived types structural equality: two instances are equal when their runtime types match
 * and every instance field, public or private, on that type or its base classes holds equal
 * values. Equals and GetHashCode collect this same field set by reflection on every call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Syvetix.Abstractions.Domain
{
    public abstract class ValueObject<TValueObject> : IEquatable<TValueObject>
        where TValueObject : ValueObject<TValueObject>
    {
        public static bool operator ==(ValueObject<TValueObject> x, ValueObject<TValueObject> y)
        {
            var xIsNull = ReferenceEquals(x, null);
            var yIsNull = ReferenceEquals(y, null);
            // Two nulls are equal and a null left side never equals a non-null right side; a
            // non-null left side defers to Equals(object), which returns false for a null right
            // side.
            return (xIsNull && yIsNull) || (!xIsNull && x.Equals(y));
        }

        public static bool operator !=(ValueObject<TValueObject> x, ValueObject<TValueObject> y)
        {
            return !(x == y);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // Anything that is not a TValueObject becomes null here, so Equals(TValueObject)
            // returns false for it.
            var valueObj = obj as TValueObject;
            return Equals(valueObj);
        }

        public virtual bool Equals(TValueObject other)
        {
            if (other == (ValueObject<TValueObject>) null)
                return false;

            var t1 = GetType();
            var t2 = other.GetType();

            if (t1 != t2)
                return false;

            // Fields declared on the runtime type and on its base classes are checked, the same
            // set that GetHashCode includes.
            var fields = GetFields();

            foreach (FieldInfo field in fields)
            {
                var otherValue = field.GetValue(other);
                var thisValue = field.GetValue(this);

                // A null field equals only null; otherwise the other instance's value decides
                // through its own Equals, so fields without their own equality compare by
                // reference.
                if (otherValue == null)
                {
                    if (thisValue != null)
                        return false;
                }
                else if (!otherValue.Equals(thisValue))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            var fields = GetFields();

            var startValue = 17;
            var multiplier = 59;

            var hashCode = startValue;

            foreach (var field in fields)
            {
                var value = field.GetValue(this);
                // Null fields are skipped rather than hashed; for example, fields holding 3 and
                // null give 17*59+3 = 1006.
                if (value is object)
                    hashCode = hashCode * multiplier + value.GetHashCode();
            }

            return hashCode;
        }

        private IEnumerable<FieldInfo> GetFields()
        {
            var t = GetType();

            var fields = new List<FieldInfo>();

            // Walks up the inheritance chain, stopping before object, and collects the instance
            // fields of each class.
            while (t != typeof(object))
            {
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
                t = t.BaseType;
            }

            return fields;
        }
    }
}
