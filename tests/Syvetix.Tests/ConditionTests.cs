/*
 * Checks the Condition fluent guards. Each failing chain in FailingChains must throw the named
 * ArgumentException subtype, with the argument name as ParamName and a message containing "arg
 * should". Passing checks return a value that further checks can chain on, and Ensures throws
 * PostconditionException instead.
 */
using System;
using Syvetix.Conditions;
using Xunit;

namespace Syvetix.Tests
{
    public class ConditionTests
    {
        /// <summary>
        /// For IsNotNullOrEmpty, null fails with ArgumentNullException and an empty string with
        /// plain ArgumentException. Ordering checks fail with ArgumentOutOfRangeException, and this
        /// also holds for strings through the Requires extension form.
        /// </summary>
        public static TheoryData<Action, Type> FailingChains => new TheoryData<Action, Type>
        {
            { () => Condition.Requires<string>(null, "arg").IsNotNull(), typeof(ArgumentNullException) },
            { () => Condition.Requires<string>(null, "arg").IsNotNullOrEmpty(), typeof(ArgumentNullException) },
            { () => Condition.Requires("", "arg").IsNotNullOrEmpty(), typeof(ArgumentException) },
            { () => Condition.Requires(" \t", "arg").IsNotNullOrWhiteSpace(), typeof(ArgumentException) },
            { () => Condition.Requires(" ", "arg").IsNotWhiteSpace(), typeof(ArgumentException) },
            { () => Condition.Requires(new int[0], "arg").IsNotEmpty(), typeof(ArgumentException) },
            { () => Condition.Requires(false, "arg").IsTrue("must hold"), typeof(ArgumentException) },
            { () => Condition.Requires(0, "arg").IsGreaterThan(0), typeof(ArgumentOutOfRangeException) },
            { () => Condition.Requires(1, "arg").IsGreaterOrEqual(2), typeof(ArgumentOutOfRangeException) },
            { () => Condition.Requires(5, "arg").IsLessOrEqual(4), typeof(ArgumentOutOfRangeException) },
            { () => "a".Requires("arg").IsGreaterOrEqual("b"), typeof(ArgumentOutOfRangeException) },
        };

        [Theory]
        [MemberData(nameof(FailingChains))]
        public void FailedRequirementThrowsTheExceptionItsNameSays(Action check, Type exceptionType)
        {
            // The cast works for every row because all three expected exception types derive from
            // ArgumentException.
            var ex = (ArgumentException)Assert.Throws(exceptionType, check);

            Assert.Equal("arg", ex.ParamName);
            Assert.Contains("arg should", ex.Message);
        }

        [Fact]
        public void PassingChecksChainAndFailedPostconditionsThrowTheirOwnException()
        {
            Condition.Requires("x").IsNotNull().IsNotNullOrWhiteSpace().IsNotEmpty();
            // A null value passes both IsNotWhiteSpace and IsNotEmpty.
            Condition.Requires<string>(null).IsNotWhiteSpace().IsNotEmpty();
            // 3 sits on every bound here: greater than 2, at least 3 and at most 3.
            Condition.Requires(3, "n").IsGreaterThan(2).IsGreaterOrEqual(3).IsLessOrEqual(3);

            var ex = Assert.Throws<PostconditionException>(() => Condition.Ensures("", "result").IsNotNullOrEmpty());
            Assert.Contains("result should not be null or an empty string", ex.Message);
        }
    }
}
