/*
 * Tests the extension methods for strings, collections, dates, retries, enums, data tables and
 * tasks by feeding literal inputs and comparing exact outputs. The nested Status enum and Row
 * class are fixtures for the enum and DataTable checks, and UtilityTests also converts Status by
 * name. The tests share no state; within the retry test one captured counter is reset between its
 * three scenarios.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Syvetix.Extensions;
using Syvetix.Online.Extensions;
using Xunit;

namespace Syvetix.Tests
{
    public class ExtensionTests
    {
        /// <summary>
        /// Leave is declared first, so it has the value 0; the lenient ToEnum case below expects
        /// Leave.
        /// </summary>
        public enum Status
        {
            [Description("On leave")] Leave,
            Active,
        }

        /// <summary>
        /// ToDataTable input: Hours is nullable, so a missing value reaches the table as DBNull,
        /// and Secret carries the exclusion attribute, so it gets no column.
        /// </summary>
        public class Row
        {
            public string Code { get; set; }
            public int? Hours { get; set; }
            [IEnumerableExtensions.ExcludeFromDataTable] public string Secret { get; set; }
        }

        /// <summary>
        /// With preserveAcronyms false, a run of capitals stays joined, so "XMLFile" is unchanged.
        /// With true, the break goes before the capital that starts the next lowercase word. Text
        /// that already has spaces passes through.
        /// </summary>
        [Theory]
        [InlineData("CamelCase", false, "Camel Case")]
        [InlineData("XMLFile", false, "XMLFile")]
        [InlineData("XMLFile", true, "XML File")]
        [InlineData("Already Spaced", false, "Already Spaced")]
        public void PhrasifySplitsCamelCase(string text, bool preserveAcronyms, string expected)
        {
            Assert.Equal(expected, text.Phrasify(preserveAcronyms));
        }

        [Fact]
        public void StringHelpersSliceJoinAndHash()
        {
            // Null and empty entries are skipped, so five inputs give three items. Three or more
            // items get a comma before "and"; two get only " and ".
            Assert.Equal("a, b, and c", new[] { "a", null, "b", "", "c" }.CommaJoin());
            Assert.Equal("a and b", new[] { "a", "b" }.CommaJoin());
            // Shorten keeps a head and a tail around "...": 3 + 3 + 4 = 10 characters from a
            // 15-character input. Text at or under the limit is returned as is.
            Assert.Equal("abc...lmno", "abcdefghijklmno".Shorten(10));
            Assert.Equal("short", "short".Shorten(10));
            // Between takes the text from the first opening marker to the next closing one, so
            // only "x" comes back. It yields null instead of throwing when no closing marker
            // follows.
            Assert.Equal("x", "a[x]b[y]".Between("[", "]"));
            Assert.Null("a[x".Between("[", "]"));
            // AfterLast cuts after the second "some" and keeps the leading space; BeforeFirst
            // stops at the first period.
            Assert.Equal(" more.", "some text. some more.".AfterLast("some"));
            Assert.Equal("some text", "some text. some more.".BeforeFirst("."));
            Assert.Equal("fl", new[] { "flower", "flow", "flight" }.FindCommonPrefix());
            Assert.Equal("ing", new[] { "testing", "running" }.FindCommonSuffix());
            Assert.Equal("ab", "abc".Truncate(2));
            // The digests are compared as exact strings: Md5 as 32 uppercase hex digits, Sha256 as
            // the Base64 of its 32 bytes (44 characters with one pad).
            Assert.Equal("CE1473CF80C6B3FDA8E3DFC006ADC315", "abc".Md5());
            Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", "abc".Sha256());
            Assert.Throws<ArgumentOutOfRangeException>(() => "abc".Truncate(-1));
        }

        /// <summary>
        /// Surrounding whitespace and NUL characters are trimmed and case is ignored. "maybe" and
        /// null are neither true nor false, so the two checks are not complements.
        /// </summary>
        [Theory]
        [InlineData("true", true, false)]
        [InlineData(" YES\0", true, false)]
        [InlineData("1", true, false)]
        [InlineData("no", false, true)]
        [InlineData(" 0 ", false, true)]
        [InlineData("maybe", false, false)]
        [InlineData(null, false, false)]
        public void TruthyAndFalsyStrings(string text, bool isTrue, bool isFalse)
        {
            Assert.Equal(isTrue, text.IsTrueValue());
            Assert.Equal(isFalse, text.IsFalseValue());
        }

        [Fact]
        public void CollectionHelpersCompareChunkAndDiff()
        {
            // CollectionEqual ignores order but counts repeats: two "a" and one "b" do not match
            // one "a" and two "b".
            Assert.True(new[] { "a", "a", "b" }.CollectionEqual(new[] { "b", "a", "a" }));
            Assert.False(new[] { "a", "a", "b" }.CollectionEqual(new[] { "a", "b", "b" }));
            // Seven items in chunks of three leave a last chunk holding the single leftover.
            Assert.Equal(new[] { 3, 3, 1 }, Enumerable.Range(1, 7).Chunk(3).Select(c => c.Count()));
            // DistinctBy keeps the first element seen for each key, so "ann" survives and "Ann" is
            // dropped.
            Assert.Equal(new[] { "ann", "bo" }, new[] { "ann", "Ann", "bo" }.DistinctBy(s => s.ToLower()));
            // Both sides are deduplicated first. 3 is on both sides and appears in neither list,
            // and 4 is reported once although listed twice.
            var diff = new[] { 1, 2, 2, 3 }.GetDistinctDiff(new[] { 3, 4, 4 });
            Assert.Equal(new[] { 4 }, diff.Additions);
            Assert.Equal(new[] { 1, 2 }, diff.Removals);
            // The second row has no third character, so "c" yields no column and only two columns
            // come back.
            Assert.Equal(new[] { "ab", "bb" }, new[] { "abc", "bb" }.Transpose().Select(c => new string(c.ToArray())));
            var target = new Dictionary<string, int> { ["a"] = 1 };
            // Key "a" already exists in the target, so AddRange throws ArgumentException instead
            // of overwriting it.
            Assert.Throws<ArgumentException>(() => target.AddRange(new Dictionary<string, int> { ["b"] = 2, ["a"] = 3 }));
        }

        [Fact]
        public void TopologicalSortPutsDependenciesFirstAndCanRefuseCycles()
        {
            // Only "app" is passed in as a start; the other keys are reached through the
            // dependency callback.
            var deps = new Dictionary<string, string[]> { ["app"] = new[] { "data", "log" }, ["data"] = new[] { "log" }, ["log"] = new string[0] };
            var cyclic = new Dictionary<string, string[]> { ["a"] = new[] { "b" }, ["b"] = new[] { "a" } };

            // Each item comes after everything it depends on: log has no dependencies, data needs
            // log, and app needs both.
            Assert.Equal(new[] { "log", "data", "app" }, new[] { "app" }.TopologicalSort(d => deps[d]));
            // Without the flag a cycle does not throw, and a and b are each returned once.
            Assert.Equal(2, new[] { "a" }.TopologicalSort(d => cyclic[d]).Count());
            // Assert.Throws matches the exact type, so the cycle check must raise plain Exception
            // and not a subclass.
            Assert.Throws<Exception>(() => new[] { "a" }.TopologicalSort(d => cyclic[d], true));
        }

        [Fact]
        public void DateHelpersCountAgesMonthsAndWeekdays()
        {
            // A leap-day birth turns a year older only when the first of March arrives in a
            // non-leap year, not on the 28th of February.
            Assert.Equal(0, new DateTime(2000, 2, 29).GetAge(new DateTime(2001, 2, 28)));
            Assert.Equal(1, new DateTime(2000, 2, 29).GetAge(new DateTime(2001, 3, 1)));
            // The time of day is dropped, and a leap-year February ends on the 29th.
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10, 15, 0, 0).GetLastDateOfMonth());
            Assert.True(new DateTime(2024, 2, 29).IsLastDayOfMonth());
            // With the flag set, a start that is already a Monday comes back as that day with the
            // time dropped. Without the flag the result is the Monday seven days later.
            Assert.Equal(new DateTime(2024, 1, 15), new DateTime(2024, 1, 15, 9, 0, 0).GetNextDayOfWeek(DayOfWeek.Monday, true));
            Assert.Equal(new DateTime(2024, 1, 22), new DateTime(2024, 1, 15).GetNextDayOfWeek(DayOfWeek.Monday));
            // TrimDate rounds down to a whole multiple of the given ticks, here one minute, so the
            // 45 seconds are removed.
            Assert.Equal(new DateTime(2024, 1, 15, 9, 30, 0), new DateTime(2024, 1, 15, 9, 30, 45).TrimDate(TimeSpan.TicksPerMinute));
        }

        /// <summary>
        /// Wednesday plus one skips the Independence Day Thursday. Monday minus one skips the
        /// weekend back to Friday. Zero days from a Saturday still moves forward to Monday. Ten
        /// days from the Friday before Christmas skip two weekends, Christmas Day and New Year's
        /// Day.
        /// </summary>
        [Theory]
        [InlineData("2024-07-03", 1, "2024-07-05")]
        [InlineData("2024-07-08", -1, "2024-07-05")]
        [InlineData("2024-07-06", 0, "2024-07-08")]
        [InlineData("2024-12-20", 10, "2025-01-07")]
        public void BusinessDaysSkipWeekendsAndFederalHolidays(string from, int days, string expected)
        {
            Assert.Equal(DateTime.Parse(expected), DateTime.Parse(from).AddBusinessDays(days));
        }

        [Fact]
        public void RetriesUntilSuccessAndLetsTheHandlerSwallowTheLastFailure()
        {
            // The lambda captures calls, so it is reset before each scenario. The function throws
            // on its first two calls and succeeds on the third.
            var calls = 0;
            Func<int, int> flaky = n => ++calls < 3 ? throw new TimeoutException() : n * 2;

            // Each delay argument allows one more attempt. Two delays give three attempts, enough
            // to reach the success that returns 5 * 2.
            Assert.Equal(10, flaky.ExecuteWithRetries(5, TimeSpan.Zero, TimeSpan.Zero));
            calls = 0;
            // One delay gives only two attempts, both of which fail, so the last TimeoutException
            // propagates.
            Assert.Throws<TimeoutException>(() => flaky.ExecuteWithRetries(5, TimeSpan.Zero));
            calls = 0;
            // The handler marks the final failure as handled, so no exception escapes and
            // default(int) 0 is returned. calls ending at 2 proves no third attempt was made.
            Assert.Equal(0, flaky.ExecuteWithRetries(5, _ => ExceptionHandlerResult.Handled, TimeSpan.Zero));
            Assert.Equal(2, calls);
        }

        [Fact]
        public void EnumAndTableConversionsAndNullSafeReads()
        {
            // GetDescription reads the DescriptionAttribute text, and GetEnumFromDescription maps
            // that text back to the member.
            Assert.Equal("On leave", Status.Leave.GetDescription());
            Assert.Equal(Status.Leave, EnumExtensions.GetEnumFromDescription<Status>("On leave"));
            Assert.Equal(Status.Active, "Active".ToEnum<Status>());
            // An unknown name with the lenient flag gives Leave instead of the
            // InvalidCastException that the strict form throws.
            Assert.Equal(Status.Leave, "Retired".ToEnum<Status>(true));
            Assert.Throws<InvalidCastException>(() => "Retired".ToEnum<Status>());

            var table = new[] { new Row { Code = "REG", Hours = 8 }, new Row { Code = "PTO" } }.ToDataTable();
            // Columns follow the order in which the properties are declared.
            Assert.Equal(new[] { "Code", "Hours" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(DBNull.Value, table.Rows[1]["Hours"]);
            using (var reader = table.CreateDataReader())
            {
                reader.Read();
                // Ordinal 1 is Hours; the fallback -1 is returned for the DBNull in the second
                // row.
                Assert.Equal(8, reader.SafeGetInt32(1, -1));
                reader.Read();
                Assert.Equal(-1, reader.SafeGetInt32(1, -1));
            }
            // The string values are replaced by their lengths while the column keeps its position,
            // so "REG" becomes 3 at index 0.
            table.TransformColumn<string, int>("Code", c => c.Length);
            Assert.Equal(0, table.Columns.IndexOf("Code"));
            Assert.Equal(3, table.Rows[0]["Code"]);
        }

        [Fact]
        public async Task TaskResultsChainIntoLinq()
        {
            // A completed task can be awaited many times, so the same instance serves all three
            // checks.
            Task<IEnumerable<int>> numbers = Task.FromResult<IEnumerable<int>>(new[] { 3, 1, 3 });

            // ToSet drops the repeated 3, leaving two elements.
            Assert.Equal(2, (await numbers.ToSet()).Count);
            Assert.Equal(3, await numbers.First());
            // Single throws because the sequence holds three elements.
            await Assert.ThrowsAsync<InvalidOperationException>(() => numbers.Single());
        }
    }
}
