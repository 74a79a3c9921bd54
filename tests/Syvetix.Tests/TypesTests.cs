/*
 * Tests the value types: whole-day DatePeriods and their merging list, tick-precise Periods,
 * open-ended DateRanges, phone numbers, email addresses, person names, and Result and Optional.
 * The Days and Spec helpers translate between compact day-of-month text and DatePeriods in one
 * fixed month, so each period test reads as input text and expected text. Constructors that must
 * reject input are listed in RejectedValues and checked by a single theory against exact exception
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using Syvetix.Extensions;
using Syvetix.Types;
using Xunit;

namespace Syvetix.Tests
{
    public class TypesTests
    {
        // "3-5" is January 3rd to 5th, 2024; periods are separated by commas.
        private static IEnumerable<DatePeriod> Days(string spec) =>
            spec.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('-').Select(int.Parse).ToArray())
                .Select(d => new DatePeriod(new DateTime(2024, 1, d[0]), new DateTime(2024, 1, d[d.Length - 1])));

        /// <summary>
        /// Writes each period back as start-end day numbers, so an empty sequence becomes the empty
        /// string. A single number given to Days gives a one-day period, since d[0] and d[d.Length
        /// - 1] are then the same element.
        /// </summary>
        private static string Spec(IEnumerable<DatePeriod> periods) =>
            string.Join(",", periods.Select(p => p.Start.Day + "-" + p.End.Day));

        /// <summary>
        /// Periods are whole inclusive days, so 1-3 and 4-6 touch and join. Output is sorted by
        /// start, and a period inside another (3-4 within 1-9) is absorbed.
        /// </summary>
        [Theory]
        [InlineData("1-3,2-5", "1-5")]
        [InlineData("1-3,4-6", "1-6")]
        [InlineData("5-6,1-3", "1-3,5-6")]
        [InlineData("1-2,8-9,12-12,3-7", "1-9,12-12")]
        [InlineData("1-9,3-4,1-2", "1-9")]
        public void MergingListJoinsOverlappingAndAdjacentPeriods(string input, string merged)
        {
            Assert.Equal(merged, Spec(Days(input).ToMergedList()));
        }

        /// <summary>
        /// A hole in the middle splits the period into two pieces, and full cover leaves nothing.
        /// No overlap returns the original, and an overlap at either end trims that end by the
        /// overlapping days.
        /// </summary>
        [Theory]
        [InlineData("1-10", "4-6", "1-3,7-10")]
        [InlineData("1-10", "1-10", "")]
        [InlineData("1-10", "12-15", "1-10")]
        [InlineData("3-5", "1-10", "")]
        [InlineData("1-10", "1-4", "5-10")]
        [InlineData("1-10", "5-10", "1-4")]
        [InlineData("1-10", "5-15", "1-4")]
        [InlineData("5-15", "1-10", "11-15")]
        public void SubtractingAPeriodLeavesTheUncoveredDays(string from, string minus, string left)
        {
            Assert.Equal(left, Spec(Days(from).Single().Subtract(Days(minus).Single())));
        }

        [Fact]
        public void MergingListAnswersMembershipGapsAndSubtraction()
        {
            var list = Days("1-10,15-20").ToMergedList();

            // Time of day does not matter; any moment on a covered day counts as inside.
            Assert.True(list.Contains(new DateTime(2024, 1, 5, 13, 0, 0)));
            Assert.False(list.Contains(new DateTime(2024, 1, 12)));
            // A period is contained only if one merged period covers it wholly. 9-16 spans the gap
            // 11-14, so it fails.
            Assert.True(list.Contains(Days("16-18").Single()));
            Assert.False(list.Contains(Days("9-16").Single()));
            Assert.True(list.ContainsExactly(Days("15-20").Single()));
            Assert.Equal("11-14", Spec(list.GetGaps()));
            // Except removes 3-8 from the first period, while 21-25 lies beyond the list and
            // changes nothing. The next line shows the list itself is left unchanged.
            Assert.Equal("1-2,9-10,15-20", Spec(list.Except(Days("3-8,21-25"))));
            Assert.Equal("1-10,15-20", Spec(list));
            // Equality compares the merged contents, so the order of the input does not matter.
            Assert.True(list == Days("15-20,1-10").ToMergedList());
            // An empty list yields no periods, so LINQ First throws.
            Assert.Throws<InvalidOperationException>(() => new DatePeriodMergingList().First());
        }

        [Fact]
        public void PeriodsCoverWholeMonthsAndOverlapInclusively()
        {
            // A leap February has 29 days and the leap year 366. The DateTime overload takes only
            // the year and month of its argument.
            var february = Period.ForMonth(2016, 2);
            var march = Period.ForMonth(new DateTime(2016, 3, 9, 8, 0, 0));

            Assert.Equal(29, february.DaysTotal);
            Assert.Equal(366, Period.ForYear(2016).DaysTotal);
            // February stops before March begins, so the two do not overlap. A one-tick span
            // ending at March's start reaches back into February and does overlap.
            Assert.False(february.Overlaps(march));
            Assert.True(february.Overlaps(new Period(march.StartDate.AddTicks(-1), march.StartDate)));
            Assert.True(february.ContainsDate(new DateTime(2016, 2, 29, 23, 59, 59)));
            // A DatePeriod ending on the 29th converts to the same Period as ForMonth, so its last
            // day is covered in full.
            Assert.Equal(february, new DatePeriod(new DateTime(2016, 2, 1), new DateTime(2016, 2, 29)).ToPeriod());
            // A null start leaves the range open to the past, so it overlaps February. A range
            // open from the first of March onward cannot contain February.
            Assert.True(new DateRange(null, new DateTime(2016, 2, 10)).Overlaps(february));
            Assert.False(new DateRange(new DateTime(2016, 3, 1), null).Contains(february));
        }

        /// <summary>
        /// Assert.Throws with a Type demands that exact exception type. UnionStrict refuses periods
        /// with a day between them. The whitespace first name fails because strict mode is the
        /// default. Result.Fail needs at least one error.
        /// </summary>
        public static TheoryData<Action, Type> RejectedValues => new TheoryData<Action, Type>
        {
            { () => new Period(new DateTime(2024, 2, 1), new DateTime(2024, 1, 1)), typeof(ArgumentOutOfRangeException) },
            { () => Period.ForMonth(2024, 13), typeof(ArgumentOutOfRangeException) },
            { () => new DatePeriod(new DateTime(2024, 1, 2), new DateTime(2024, 1, 1)), typeof(ArgumentOutOfRangeException) },
            { () => new DateRange(new DateTime(2024, 1, 2), new DateTime(2024, 1, 1)), typeof(ArgumentOutOfRangeException) },
            { () => Days("1-2").Single().UnionStrict(Days("4-5").Single()), typeof(ArgumentException) },
            { () => new PersonName(" ", null, "Lee"), typeof(ArgumentException) },
            { () => new PhoneNumber(null), typeof(ArgumentNullException) },
            { () => new PhoneNumber("555-1234"), typeof(FormatException) },
            { () => new PhoneNumber("555-123-4567", "12a"), typeof(FormatException) },
            { () => new EmailAddress("payroll.example.com"), typeof(FormatException) },
            { () => new EmailAddress(null), typeof(ArgumentNullException) },
            { () => Result.Fail(), typeof(ArgumentException) },
            { () => Result.Fail((string[])null), typeof(ArgumentNullException) },
        };

        [Theory]
        [MemberData(nameof(RejectedValues))]
        public void ValueTypesRejectInvalidInput(Action create, Type exceptionType)
        {
            Assert.Throws(exceptionType, create);
        }

        [Theory]
        [InlineData("555.123.4567", "(555) 123-4567")]
        [InlineData("+1 (555) 123-4567", "(555) 123-4567")]
        [InlineData("1-555-123-4567 ext. 89", "(555) 123-4567 x 89")]
        [InlineData("5551234567X#12", "(555) 123-4567 x #12")]
        public void PhoneNumbersParseCommonFormats(string text, string formatted)
        {
            // Separators, a leading country code 1, and extension markers such as "ext." or "X"
            // are normalized; a '#' stays in the extension.
            Assert.Equal(formatted, new PhoneNumber(text).ToString());
            // ToPhoneNumberOrNull yields a number equal by value to the constructed one.
            Assert.Equal(new PhoneNumber(text), text.ToPhoneNumberOrNull());
        }

        [Fact]
        public void PhoneNumbersFormatMaskAndRejectZeroExchanges()
        {
            // The extension argument is trimmed, as the outputs below show.
            var number = new PhoneNumber("555 123 4567", " 89 ");

            // The masker shows only the last four digits and the extension.
            Assert.Equal("***-***-4567 x 89", new PhoneNumberMasker().Mask(number));
            Assert.Equal("5551234567x89", number.ToCompactFormat());
            // The E.164 form adds +1 and leaves out the extension, as does ToString(false).
            Assert.Equal("+15551234567", number.ToE164Format());
            Assert.Equal("(555) 123-4567", number.ToString(false));
            // TryParse rejects a 000 exchange and a second extension. The overload that takes an
            // extension argument, here null, accepts the same 000 number.
            Assert.False(PhoneNumber.TryParse("555-000-1234", out _));
            Assert.False(PhoneNumber.TryParse("555-123-4567 x1 x2", out _));
            Assert.True(PhoneNumber.TryParse("555-000-1234", null, out _));
        }

        [Fact]
        public void EmailAddressesParseManyAndMask()
        {
            // Entries split on both ';' and ',' and are trimmed. Blank entries are skipped, and
            // text that fails to parse goes to invalid instead of throwing.
            var valid = EmailAddress.TryParseMany(" ann@payroll.example; bad@@x, ,bo@hr.example ", out var invalid).ToList();

            Assert.Equal(new[] { "ann@payroll.example", "bo@hr.example" }, valid.Select(e => e.Value));
            Assert.Equal(new[] { "bad@@x" }, invalid);
            // TryParse trims its input and returns an Optional whose value equals the one parsed
            // by TryParseMany.
            Assert.True(EmailAddress.TryParse(" ann@payroll.example ").Value == valid[0]);
            Assert.True(EmailAddress.TryParse("nope").HasNoValue);
            // The local part keeps its first and last characters with four asterisks between,
            // although only one character is hidden.
            Assert.Equal("a****n@payroll.example", new EmailAddressMasker().Mask(valid[0].ToMailAddress()));
        }

        [Theory]
        [InlineData(" Ann ", "Marie", " Lee", "Ann Marie Lee", "Lee, Ann")]
        [InlineData("Ann", null, "Lee", "Ann Lee", "Lee, Ann")]
        [InlineData(null, "Marie", "Lee", "Marie Lee", "Lee")]
        [InlineData("Ann", "", "", "Ann", "Ann")]
        public void PersonNamesFormatOnlyThePartsPresent(string first, string middle, string last, string full, string lastFirst)
        {
            // strict: false lets missing parts through. Parts are trimmed, and null or empty ones
            // are skipped. LastCommaFirst leaves out the middle name and falls back to the single
            // part that is present.
            var name = new PersonName(first, middle, last, strict: false);

            Assert.Equal(full, name.FullName);
            Assert.Equal(lastFirst, name.LastCommaFirst);
        }

        [Fact]
        public void ResultsAndOptionalsCarryOutcomes()
        {
            // A Result<int> converts to int, giving the value on success and 0 on failure.
            Result<int> ok = new Result<int>(5);
            var failed = new Result<int>("no rate", "no code");

            Assert.True(ok.IsSuccess);
            Assert.Empty(ok.Errors);
            Assert.Equal(5, (int)ok);
            Assert.True(failed.IsFailure);
            Assert.Equal(0, (int)failed);
            Assert.Equal(new[] { "no rate", "no code" }, failed.Errors);
            Assert.True(Result.Fail(new List<string> { "x" }).IsFailure);

            // Assigning null gives an Optional with no value. Its text is empty, and OnlyValues
            // drops it.
            Optional<string> none = null;
            Assert.True(none.HasNoValue);
            Assert.Equal("fallback", none.GetValueOrDefault("fallback"));
            Assert.Equal("", none.ToString());
            Assert.Equal(new[] { "a" }, new[] { new Optional<string>("a"), none }.OnlyValues());
        }
    }
}
