/*
 * Builds pairs of local tax codes, one from GP and one from Syvetix, and checks how
 * LocalTaxMapping compares them. Compare sets TaxesArePerfectMatch and writes each difference into
 * Differences. A mapping also starts with a resolution method, and FriendlyResolutionString gives
 * the text for the one chosen.
 */
using System.Collections.Generic;
using Syvetix.PayrollInspector;
using Xunit;

namespace PayrollTracker.Tests
{
    public class LocalTaxMappingTests
    {
        /// <summary>
        /// Builds a code that applies a single rate. Each bracket limit adds one table row,
        /// numbered from 0, with that same rate; no limits means no table at all.
        /// </summary>
        private static LocalTaxCodeObject Code(string id, decimal rate, params decimal[] bracketLimits)
        {
            var code = new LocalTaxCodeObject
            {
                LocalTaxCodeID = id,
                Description = id + " EIT",
                FirstCalculationStep = CalculationSteps.ApplyTaxRate,
                LocalTaxRate = rate,
                StandardDeductionMethod = DeductionMethods.UseAmount,
                TaxType = TaxTypes.SchoolDistrictIncomeTax
            };
            if (bracketLimits.Length > 0)
            {
                code.LocalTaxTable = new LocalTaxTable();
                for (int i = 0; i < bracketLimits.Length; i++)
                    code.LocalTaxTable.AddRow(new LocalTaxTableRow { SequenceNumber = i, TaxBracketUpperLimit = bracketLimits[i], TaxBracketRate = rate });
            }
            return code;
        }

        [Fact]
        public void Identical_codes_are_a_perfect_match()
        {
            // IDs and descriptions differ here, yet the match is perfect, so those fields aren't
            // compared.
            var mapping = new LocalTaxMapping(Code("PA001", 150000, 1000, 5000), Code("8800001", 150000, 1000, 5000));
            mapping.Compare();
            Assert.True(mapping.TaxesArePerfectMatch);
            Assert.Equal("", mapping.Differences);
        }

        public static TheoryData<LocalTaxCodeObject, LocalTaxCodeObject, string[]> Differences()
        {
            // Rates 100000 and 150000 show as 1% and 1.5% in the message. In the last case the
            // second row (SequenceNumber 1) differs, and the message calls it bracket #1.
            return new TheoryData<LocalTaxCodeObject, LocalTaxCodeObject, string[]>
            {
                { Code("PA001", 100000), Code("8800001", 150000), new[] { "Your local code has 1% for its Tax Rate, but it should be 1.5%" } },
                { Code("PA001", 150000, 1000), Code("8800001", 150000), new[] { "has a tax table associated with it but it should not" } },
                { Code("PA001", 150000), Code("8800001", 150000, 1000, 5000), new[] { "does not have a tax table but it should", "The tax table should be:" } },
                { Code("PA001", 150000, 1000, 5000), Code("8800001", 150000, 1000, 6000), new[] { "The Upper Limit on tax bracket #1" } }
            };
        }

        [Theory]
        [MemberData(nameof(Differences))]
        public void Each_difference_is_reported_and_spoils_the_match(LocalTaxCodeObject gp, LocalTaxCodeObject gs, string[] expected)
        {
            var mapping = new LocalTaxMapping(gp, gs);
            // Compare must run before TaxesArePerfectMatch and Differences are read.
            mapping.Compare();
            Assert.False(mapping.TaxesArePerfectMatch);
            foreach (string text in expected)
                Assert.Contains(text, mapping.Differences);
        }

        [Theory]
        [InlineData(LocalTaxMapping.ResolutionMethod.UpdateBoth, "Will be Updated")]
        [InlineData(LocalTaxMapping.ResolutionMethod.IgnoreForever, "Mapping will be Ignored")]
        [InlineData(LocalTaxMapping.ResolutionMethod.RemindLater, "Will Remind Later")]
        public void The_resolution_screens_choices_are_the_resolutions_that_get_applied(LocalTaxMapping.ResolutionMethod chosen, string text)
        {
            // resolutionMethod is a settable field; the friendly text follows whatever value it
            // holds.
            var mapping = new LocalTaxMapping(Code("PA001", 1), Code("8800001", 2)) { resolutionMethod = chosen };
            Assert.Equal(text, mapping.FriendlyResolutionString);
        }

        [Fact]
        public void A_mapping_without_a_syvetix_code_offers_no_automatic_resolution()
        {
            // Without a Syvetix code the mapping starts at None; with one it starts at Update.
            Assert.Equal(LocalTaxMapping.ResolutionMethod.None, new LocalTaxMapping(Code("PA001", 1), null).resolutionMethod);
            Assert.Equal(LocalTaxMapping.ResolutionMethod.Update, new LocalTaxMapping(Code("PA001", 1), Code("8800001", 1)).resolutionMethod);
        }
    }
}
