/*
 * Tests three things: how a verification response becomes review state and correction suggestions,
 * how Address normalizes postal codes and compares, and how a row control's radio buttons write
 * the user's choice back. Sent builds the outbound record with a county and a checksum. Returned
 * builds the response, which carries a ZIP+4 but no county. The control tests build rows from
 * WithTwoSuggestions and find the radio buttons by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Trackers.TrackerEEAddresses;
using Syvetix.PayrollInspector.Utilities;
using Xunit;

namespace Trackers.Tests
{
	public class EEAddressRuleTests
	{
		/// <summary>
		/// The checksum 77 and the county are set only on the outbound record, so the tests can see
		/// whether they survive into the original and the suggestion.
		/// </summary>
		private static AddressVerificationWorkRecord Sent(string a1, string a2 = "", string a3 = "")
		{
			return new AddressVerificationWorkRecord
			{
				EmployeeID = "HALL0001", FirstName = "James", LastName = "Hall", AddressNativeID = "PRIMARY",
				Address1 = a1, Address2 = a2, Address3 = a3, City = "Westerville", State = "OH", Zip = "43081",
				County = "Franklin", CountryFIPSCode = "US", ThisAddressChecksum = 77,
			};
		}

		private static AddressVerificationWorkRecordResult Returned(ValidationResults result, string a1, string a2 = "", string a3 = "")
		{
			return new AddressVerificationWorkRecordResult
			{
				EmployeeID = "HALL0001", Address1 = a1, Address2 = a2, Address3 = a3,
				City = "Westerville", State = "OH", Zip = "43081-1234", ValidationResult = result,
			};
		}

		[Fact]
		public void AVerifiedAddressNeedsNoReviewAndHasNoSuggestion()
		{
			var av = new AddressAndValidation(Sent("18 Park Pl"), Returned(ValidationResults.AddressIsCorrect, "18 Park Pl"));

			Assert.False(av.AddressNeedsToBeReviewed);
			Assert.Empty(av.AddressCorrectionSuggestions);
			Assert.Equal(77, av.OriginalAddress.ThisAddressChecksum);
		}

		[Fact]
		public void ACorrectedAddressBecomesOneSuggestionKeepingTheOriginalCounty()
		{
			var av = new AddressAndValidation(Sent("18 Park Pl"), Returned(ValidationResults.MinorAddressSuggestion, "18 Park Place"));

			// A result that is not a confirmation needs review, and the returned lines become the
			// single suggestion.
			Assert.True(av.AddressNeedsToBeReviewed);
			Address suggestion = av.AddressCorrectionSuggestions.Single();
			Assert.Equal("18 Park Place", suggestion.Street1);
			// The response's ZIP+4 is split into code and extension. The county comes from the
			// original, since the response sets none, and the suggestion carries checksum 0.
			Assert.Equal("43081", suggestion.PostalCode);
			Assert.Equal("1234", suggestion.PostalExtension);
			Assert.Equal("Franklin", suggestion.County);
			Assert.Equal(0, suggestion.ThisAddressChecksum);
		}

		[Theory]
		[InlineData("Suite 4", "")]
		[InlineData("", "Suite 4")]
		public void ABlankFirstLineIsReviewedWithTheLinesMovedUp(string line2, string line3)
		{
			// The response says the address is correct, yet a blank first line overrides the
			// result to BlankAddressLineOne. The first non-blank line moves up to Street1 and
			// Street2 is emptied, whether that line came from line two or line three.
			var av = new AddressAndValidation(Sent("", line2, line3), Returned(ValidationResults.AddressIsCorrect, "", line2, line3));

			Assert.Equal(ValidationResults.BlankAddressLineOne, av.ValidationResult);
			Assert.True(av.AddressNeedsToBeReviewed);
			Address suggestion = av.AddressCorrectionSuggestions.Single();
			Assert.Equal("Suite 4", suggestion.Street1);
			Assert.Equal("", suggestion.Street2);
		}

		[Fact]
		public void AnAddressWithNoLinesAtAllCannotBeResolved()
		{
			// With no street lines there is nothing to move up; the test expects exactly the type
			// Exception.
			Assert.Throws<Exception>(() => new AddressAndValidation(Sent(""), Returned(ValidationResults.AddressIsCorrect, "")));
		}

		[Theory]
		[InlineData("43081-1234", null, "USA", "43081", "1234", "US")]
		[InlineData("430811234", "", "US", "43081", "1234", "US")]
		[InlineData(" 43081 ", "12", "CA", "43081", "12", "CA")]
		public void PostalCodesAreSplitAndTheUsCountryShortened(string zip, string ext, string country, string expectedZip, string expectedExt, string expectedCountry)
		{
			// A hyphenated or nine-digit ZIP is split into code and extension; otherwise the code
			// is trimmed and the explicit extension kept. "USA" becomes "US", and other countries
			// pass through unchanged.
			var a = new Address("James Hall", "HALL0001", 0, 0, "PRIMARY", "18 Park Pl", "", "", "Westerville", "OH", zip, ext, country, "Franklin");

			Assert.Equal(expectedZip, a.PostalCode);
			Assert.Equal(expectedExt, a.PostalExtension);
			Assert.Equal(expectedCountry, a.Country);
		}

		[Theory]
		[InlineData("18 Park Pl", "Apt 9", true)]
		[InlineData("18 PARK PL", "", false)]
		public void AddressesCompareOnEverythingButTheThirdLine(string street1, string street3, bool equal)
		{
			var a = new Address("James Hall", "HALL0001", 0, 0, "PRIMARY", "18 Park Pl", "", "", "Westerville", "OH", "43081", "", "US", "Franklin");
			// b differs in name, ID, the two numeric arguments and the native ID. It still
			// compares equal when only the third line differs, while a change of case in the first
			// line makes the two unequal.
			var b = new Address("Someone Else", "X", 1, 2, "OTHER", street1, "", street3, "Westerville", "OH", "43081", "", "US", "Franklin");

			Assert.Equal(equal, a == b);
		}

		private static AddressAndValidation WithTwoSuggestions()
		{
			// The address is built from the original alone, so the suggestions are added by hand;
			// the first one is what the update choice writes back.
			var av = new AddressAndValidation(new Address("James Hall", "HALL0001", 0, 0, "PRIMARY", "18 Park Pl", "", "", "Westerville", "OH", "43081", "", "US", "Franklin", 77));
			av.ValidationResult = ValidationResults.MinorAddressSuggestion;
			av.AddressCorrectionSuggestions.Add(new Address("James Hall", "HALL0001", 0, 0, "PRIMARY", "18 Park Place", "", "", "Westerville", "OH", "43081", "1234", "US", "Franklin"));
			av.AddressCorrectionSuggestions.Add(new Address("James Hall", "HALL0001", 0, 0, "PRIMARY", "18 Park Plaza", "", "", "Westerville", "OH", "43081", "", "US", "Franklin"));
			return av;
		}

		[Theory]
		[InlineData("rbRemindMeLater", null, false)]
		[InlineData("rbUpdateGP", "18 Park Place", false)]
		[InlineData("rbIgnore", null, true)]
		public void TheChoiceOnARowDecidesWhatIsWrittenBack(string choice, string expectedStreet, bool ignored)
		{
			AddressAndValidation av = WithTwoSuggestions();
			// The third argument is null. Checking a radio button updates av through the control's
			// handlers without any form.
			var row = new AddressAndSuggestionsControl(av, Color.White, null);

			((RadioButton)row.Controls.Find(choice, true).Single()).Checked = true;

			// Remind-me-later writes nothing and leaves the checksum target null. Update uses the
			// first suggestion for both targets. Ignore sets the checksum target to the original
			// address.
			Assert.Equal(expectedStreet, av.UpdateDynamicsWithThisAddress?.Street1);
			Assert.Equal(ignored, av.UserHasIgnored);
			Assert.Equal(ignored ? av.OriginalAddress : av.UpdateDynamicsWithThisAddress, av.UpdateChecksumTableWithThisAddressChecksum);
		}

		[Theory]
		[InlineData(ValidationResults.Identical, false)]
		[InlineData(ValidationResults.MinorAddressSuggestion, true)]
		public void OnlyAnAddressNotConfirmedOffersAChoice(ValidationResults result, bool offered)
		{
			AddressAndValidation av = WithTwoSuggestions();
			av.ValidationResult = result;
			var row = new AddressAndSuggestionsControl(av, Color.White, null);

			// Visible reads false for controls on a form that is not shown, so the form is shown
			// before the check. An Identical result hides all three choices.
			using (var form = new Form())
			{
				form.Controls.Add(row);
				form.Show();
				foreach (string choice in new[] { "rbRemindMeLater", "rbUpdateGP", "rbIgnore" })
					Assert.Equal(offered, ((RadioButton)row.Controls.Find(choice, true).Single()).Visible);
			}
		}
	}
}
