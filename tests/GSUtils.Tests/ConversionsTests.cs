/*
 * Checks two conversions: an enum value turned into spaced words, and a stored zip code split into
 * a five-digit part and a plus-four part.
 */
using Syvetix.GSUtils;
using Xunit;

namespace GSUtils.Tests
{
    public class ConversionsTests
    {
        /// <summary>
        /// Nested here so the cases cover a plain word, a run of capitals ("YTD") kept as one word,
        /// and a name with no split.
        /// </summary>
        public enum Steps { SubtractExemption, CheckYTDTaxableWageLimit, Nothing }

        [Theory]
        [InlineData(Steps.SubtractExemption, "Subtract Exemption")]
        [InlineData(Steps.CheckYTDTaxableWageLimit, "Check YTD Taxable Wage Limit")]
        [InlineData(Steps.Nothing, "Nothing")]
        public void EnumNamesAreSpelledAsWords(Steps value, string expected)
        {
            Assert.Equal(expected, Conversions.EnumToString(value));
        }

        [Theory]
        [InlineData("12345-6789", "12345", "6789")]
        [InlineData("123456789", "12345", "6789")]
        [InlineData("12345     ", "12345", "")]
        [InlineData("12345-67", "12345", "")]
        [InlineData(null, "", "")]
        public void ZipCodesSplitIntoFiveDigitsAndPlusFour(string stored, string zip5, string zip4)
        {
            string five, four;
            Conversions.FixZip(stored, out five, out four);
            Assert.Equal(zip5, five);
            Assert.Equal(zip4, four);
        }
    }
}
