/*
 * Tests the local tax rate comparison and its resolution screens without a database. Each mapping
 * pairs a GP code with a Syvetix code, both built by Code, and Compare fills in the differences.
 * ResultControl, CompareResults and SinglePageRateUpdateResolveForm are driven through their named
 * child controls. The two codes of a mapping differ only where a test sets them apart.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers.TrackerRatesChanged.ResolutionWizard;
using Syvetix.PayrollInspector.Update;
using Xunit;

namespace Trackers.Tests
{
	public class RatesChangedRuleTests
	{
		/// <summary>
		/// Builds a city income tax code that applies a flat rate, so two codes built with the same
		/// rate and no tax table compare as a perfect match.
		/// </summary>
		private static LocalTaxCodeObject Code(string id, decimal rate)
		{
			return new LocalTaxCodeObject
			{
				LocalTaxCodeID = id,
				Description = id + " City Tax",
				ReadableLocalTaxName = id + " City Income Tax",
				FirstCalculationStep = CalculationSteps.ApplyTaxRate,
				LocalTaxRate = rate,
				TaxType = TaxTypes.CityIncomeTax,
			};
		}

		/// <summary>
		/// Returns a mapping with Compare already run. Equal rates give a mapping that the
		/// resolution leaves out, as the paging test shows.
		/// </summary>
		private static LocalTaxMapping Compared(string id, decimal gpRate, decimal gsRate)
		{
			var mapping = new LocalTaxMapping(Code(id, gpRate), Code(id, gsRate));
			mapping.Compare();
			return mapping;
		}

		[Theory]
		[InlineData("rate", false, "2.5% for its Tax Rate, but it should be 2.75%")]
		[InlineData("table", false, "does not have a tax table but it should")]
		[InlineData("same", true, "")]
		public void ComparingALocalCodeWithItsSyvetixCodeListsEachDifference(string change, bool perfect, string expected)
		{
			// Both codes start equal. The expected text shows the rate 250000 as 2.5% and 275000
			// as 2.75%.
			LocalTaxCodeObject gp = Code("COLS", 250000);
			LocalTaxCodeObject gs = Code("COLS", 250000);
			if (change == "rate")
				gs.LocalTaxRate = 275000;
			if (change == "table")
			{
				// A one-bracket table on the Syvetix side only counts as a difference, even though
				// the flat rates still agree.
				gs.LocalTaxTable = new LocalTaxTable();
				gs.LocalTaxTable.AddRow(new LocalTaxTableRow { SequenceNumber = 1, TaxBracketUpperLimit = 999999, TaxBracketRate = 250000 });
			}
			var mapping = new LocalTaxMapping(gp, gs);

			mapping.Compare();

			Assert.Equal(perfect, mapping.TaxesArePerfectMatch);
			Assert.Contains(expected, mapping.Differences);
		}

		[Theory]
		[InlineData("rbIgnore", LocalTaxMapping.ResolutionMethod.Ignore)]
		[InlineData("rbRemindLater", LocalTaxMapping.ResolutionMethod.Remind)]
		[InlineData("rbUpdate", LocalTaxMapping.ResolutionMethod.Update)]
		public void TheChoiceOnACodeSetsItsResolution(string choice, LocalTaxMapping.ResolutionMethod expected)
		{
			LocalTaxMapping mapping = Compared("COLS", 250000, 275000);
			// The resolution is cleared first, so the next assertion shows that building the row
			// for a rate mismatch picks Update by itself.
			mapping.resolutionMethod = LocalTaxMapping.ResolutionMethod.None;
			var row = new ResultControl(mapping);
			Assert.Equal(LocalTaxMapping.ResolutionMethod.Update, mapping.resolutionMethod);

			using (var form = new Form())
			{
				form.Controls.Add(row);
				// The form is shown so the radio buttons are created. Remind Later is checked
				// first, so checking the chosen button is a change unless the choice is Remind
				// Later itself. The choice stays on the mapping after the form is gone.
				form.Show();
				((RadioButton)row.Controls.Find("rbRemindLater", true).Single()).Checked = true;
				((RadioButton)row.Controls.Find(choice, true).Single()).Checked = true;
			}

			Assert.Equal(expected, mapping.resolutionMethod);
		}

		[Fact]
		public void ACodeWithoutASyvetixCodeCannotBeUpdated()
		{
			// With no Syvetix code and no Compare, neither Update nor Ignore can be picked, and
			// the resolution stays None.
			var mapping = new LocalTaxMapping(Code("OLDTAX", 100000), null);
			var row = new ResultControl(mapping);

			Assert.False(((RadioButton)row.Controls.Find("rbUpdate", true).Single()).Enabled);
			Assert.False(((RadioButton)row.Controls.Find("rbIgnore", true).Single()).Enabled);
			Assert.Equal(LocalTaxMapping.ResolutionMethod.None, mapping.resolutionMethod);
		}

		[Theory]
		[InlineData(23, 20, "1 - 20", true)]
		[InlineData(5, 5, "1 - 5", false)]
		public void TheResolutionShowsOnlyCodesWithUpdatesTwentyAtATime(int withUpdates, int rows, string shown, bool more)
		{
			// Example: 23 mismatching codes plus two equal ones give 23 mappings, 20 rows labelled
			// 1 - 20 and a next-page link. With 5 mismatching codes there is one page and no link.
			var mappings = Enumerable.Range(0, withUpdates).Select(i => Compared("C" + i, 250000, 275000)).ToList();
			mappings.Add(Compared("SAME1", 250000, 250000));
			mappings.Add(Compared("SAME2", 250000, 250000));

			using (var form = new SinglePageRateUpdateResolveForm(mappings, null))
			{
				form.Show();
				var compare = (CompareResults)form.Controls.Find("compareResults1", true).Single();

				Assert.Equal(withUpdates, compare.mappings.Count);
				Assert.Equal(rows, compare.Controls.Find("flowLocals", true).Single().Controls.Count);
				Assert.Equal(shown, compare.Controls.Find("lblCount", true).Single().Text);
				Assert.Equal(more, compare.Controls.Find("lblpageNext", true).Single().Visible);
			}
		}

		[Fact]
		public void WithNothingToUpdateTheResolutionSaysSo()
		{
			// A single equal pair leaves nothing to update, so the screen hides its list and shows
			// the congratulation.
			var mappings = new List<LocalTaxMapping> { Compared("SAME1", 250000, 250000) };

			using (var form = new SinglePageRateUpdateResolveForm(mappings, null))
			{
				form.Show();
				var compare = (CompareResults)form.Controls.Find("compareResults1", true).Single();

				Assert.StartsWith("Congratulations!", compare.Controls.Find("labInstructions", true).Single().Text);
				Assert.False(compare.Controls.Find("panEverything", true).Single().Visible);
			}
		}
	}
}
