/*
 * Tests the domain base types: ValueObject equality by fields, TypedString registration and
 * parsing, and DomainException serialization. PayFrequency registers its two instances in static
 * fields, and Parse finds them by value or by name. NeverRegistered registers nothing, so it
 * cannot be parsed at all.
 */
using System;
using Syvetix.Abstractions.Domain;
using Syvetix.Extensions;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// Declares no equality members of its own; the test relies on ValueObject&lt;Money&gt;
    /// comparing the two private fields.
    /// </summary>
    public sealed class Money : ValueObject<Money>
    {
        private readonly decimal _amount;
        private readonly string _currency;

        public Money(decimal amount, string currency)
        {
            _amount = amount;
            _currency = currency;
        }
    }

    public sealed class PayFrequency : TypedString
    {
        public static readonly PayFrequency Weekly = Register(new PayFrequency("W", "Weekly"));
        public static readonly PayFrequency Monthly = Register(new PayFrequency("M", "Monthly"));

        /// <summary>
        /// Having a static constructor makes the runtime run the field initializers, and so both
        /// Register calls, before From or FromOrNull first runs.
        /// </summary>
        static PayFrequency() { }

        /// <summary>
        /// Private, so the registered instances are the only ones that exist.
        /// </summary>
        private PayFrequency(string value, string name) : base(value, name) { }

        public static PayFrequency From(string s) => Parse<PayFrequency>(s);
        public static PayFrequency FromOrNull(string s) => ParseOrNull<PayFrequency>(s);
    }

    /// <summary>
    /// Has no registered values, so Parse throws InvalidOperationException for it rather than
    /// ArgumentOutOfRangeException.
    /// </summary>
    public sealed class NeverRegistered : TypedString
    {
        public static NeverRegistered From(string s) => Parse<NeverRegistered>(s);
    }

    public class DomainTests
    {
        [Fact]
        public void ValueObjectsCompareByTheirFields()
        {
            var a = new Money(10m, "USD");

            Assert.True(a == new Money(10m, "USD"));
            Assert.Equal(a.GetHashCode(), new Money(10m, "USD").GetHashCode());
            Assert.True(a != new Money(10m, "CAD"));
            // A null currency compares unequal rather than throwing.
            Assert.True(a != new Money(10m, null));
            Assert.False(a.Equals("USD"));
        }

        [Fact]
        public void TypedStringParsesByValueOrName()
        {
            var parsed = PayFrequency.From("W");

            Assert.Same(PayFrequency.Weekly, parsed);
            // Weekly is found by its value W and Monthly by its name, and each lookup returns the
            // registered instance itself.
            Assert.Same(PayFrequency.Monthly, PayFrequency.From("Monthly"));
            // A TypedString compares equal to its value string and converts to it by cast.
            Assert.True(parsed == "W");
            Assert.Equal("W", (string)parsed);
            Assert.NotEqual(PayFrequency.Monthly, parsed);
        }

        [Fact]
        public void TypedStringRejectsUnknownNullAndUnregisteredTypes()
        {
            // Lookup is case-sensitive: weekly matches neither W nor Weekly.
            Assert.Throws<ArgumentOutOfRangeException>(() => PayFrequency.From("weekly"));
            Assert.Throws<ArgumentNullException>(() => PayFrequency.From(null));
            Assert.Null(PayFrequency.FromOrNull("X"));
            Assert.Throws<InvalidOperationException>(() => NeverRegistered.From("a"));
        }

        [Fact]
        public void DomainExceptionSurvivesSerialization()
        {
            var original = new DomainException("Pay period is closed", new InvalidOperationException("locked"));

            // Round trip through binary serialization; both the message and the inner exception
            // must survive it.
            var copy = original.BinarySerializeAsBytes().BinaryDeserialize<DomainException>();

            Assert.IsAssignableFrom<Syvetix.Abstractions.SyvetixException>(copy);
            Assert.Equal("Pay period is closed", copy.Message);
            Assert.Equal("locked", copy.InnerException.Message);
        }
    }
}
