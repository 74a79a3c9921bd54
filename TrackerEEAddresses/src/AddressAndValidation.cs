/*
 * Pairs one employee address with its verification result and any corrected addresses offered for
 * it, records which one the user picked, and writes that choice back. The work-record constructor
 * builds the original and its suggestions and flags problems. The user then marks an address
 * through UpdateDynamicsWithThisAddress or sets the ignore flag on the original.
 * ActuallyPerformAddressResolution reads that choice to update the address row and then the stored
 * checksum. The selection lives in flags on the Address objects themselves, so the derived
 * properties are recomputed from them on each read.
 */
namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
	#region Using...

	using Syvetix.PayrollInspector;
	using Syvetix.PayrollInspector.Utilities;
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Linq;

	#endregion

	public class AddressAndValidation
	{
		#region Defines

		/// <summary>
		/// Set true by the work-record constructor when the result is not Valid or line one is
		/// blank, and by the basic check when it fails.
		/// </summary>
		private bool addressIsBad = false;
		private Syvetix.PayrollInspector.Utilities.ValidationResults validationResult;
		public Address OriginalAddress;
		/// <summary>
		/// Each suggestion built by the constructor copies the original's employee and address keys
		/// and starts with checksum 0.
		/// </summary>
		public List<Address> AddressCorrectionSuggestions;

		#endregion

		#region ToString(...)

		public override string ToString()
		{
			// With no suggestions this gives the result name, then ": " and the original's text.
			// With one suggestion "w/ 1 suggestions" is inserted before the colon. The
			// null-conditional leaves the tail empty if OriginalAddress is null.
			return this.ValidationResult.ToString() + (this.AddressCorrectionSuggestions != null && this.AddressCorrectionSuggestions.Count > 0 ? "w/ " + this.AddressCorrectionSuggestions.Count + " suggestions" : "") + ": " + this.OriginalAddress?.ToString();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set only after the update statement has run without throwing in
		/// ActuallyPerformAddressResolution.
		/// </summary>
		public bool UserHasCorrected;

		public bool UserHasIgnored { get { return this.OriginalAddress.UserWantsToIgnoreTheseAddressProblems; } }

		public ValidationResults ValidationResult
		{
			get
			{
				// A non-null error string overrides whatever result was stored, so any error
				// reports Combination and makes the address need review.
				if (this.SyvetixError != null)
					return ValidationResults.Combination;

				return this.validationResult;
			}
			set { this.validationResult = value; }
		}

		/// <summary>
		/// True for every result other than Valid, including BlankAddressLineOne and the
		/// Combination forced by an error.
		/// </summary>
		public bool AddressNeedsToBeReviewed { get { return this.ValidationResult != ValidationResults.Valid; } }

		/// <summary>
		/// These pass-through properties always read the original address, never a chosen
		/// suggestion.
		/// </summary>
		public string EmployeeName { get { return this.OriginalAddress.EmployeeName; } }

		public string EmployeeNativeID { get { return this.OriginalAddress.EmployeeNativeID; } }

		public int EmployeeDexID { get { return this.OriginalAddress.EmployeeDexID; } }

		public int AddressDexID { get { return this.OriginalAddress.AddressDexID; } }

		public string AddressNativeID { get { return this.OriginalAddress.AddressNativeID; } }

		public string State { get { return this.OriginalAddress.State; } }

		public string Street1 { get { return this.OriginalAddress.Street1; } }

		public string Street2 { get { return this.OriginalAddress.Street2; } }

		public string Street3 { get { return this.OriginalAddress.Street3; } }

		public string City { get { return this.OriginalAddress.City; } }

		public string PostalCode { get { return this.OriginalAddress.PostalCode; } }

		public string PostalExtension { get { return this.OriginalAddress.PostalExtension; } }

		/// <summary>
		/// Null means there is no checksum to store; an address written back is an address change;
		/// the original itself otherwise means the user chose to ignore its problems.
		/// </summary>
		public Utils.ReasonsToUpdateChecksums ReasonForAddressChecksumChange
		{
			get
			{
				// Order matters here. The checksum target is the written address whenever one
				// exists, so the written-address check comes before the identity check. An edited
				// original being applied therefore yields ChangeAddress, even though it equals
				// OriginalAddress.
				if (this.UpdateChecksumTableWithThisAddressChecksum == null)
					return Utils.ReasonsToUpdateChecksums.NoReasonOrNoAddress;
				if (this.UpdateDynamicsWithThisAddress != null)
					return Utils.ReasonsToUpdateChecksums.ChangeAddress;
				if (this.UpdateChecksumTableWithThisAddressChecksum == this.OriginalAddress)
					return Utils.ReasonsToUpdateChecksums.ChangeIgnoreFlags;
				return Utils.ReasonsToUpdateChecksums.ChangeAddress;
			}
		}

		/// <summary>
		/// Returns the address written back when there is one; otherwise the original only when
		/// the user asked to ignore its problems.
		/// </summary>
		public Address UpdateChecksumTableWithThisAddressChecksum
		{
			get
			{
				// An address being written back takes precedence over the ignore flag.
				if (this.UpdateDynamicsWithThisAddress != null)
					return this.UpdateDynamicsWithThisAddress;
				if (this.OriginalAddress.UserWantsToIgnoreTheseAddressProblems == true)
					return this.OriginalAddress;
				return null;
			}
		}

		public Address UpdateDynamicsWithThisAddress
		{
			get
			{
				// When the original is flagged, suggestions are not consulted. An unedited
				// original means keep the current stored address, so null is returned and nothing
				// is written.
				if (this.OriginalAddress.UserWantsToApplyThisAddress == true)
				{
					if (this.OriginalAddress.UserHasEditedThisAddress == true)
						return this.OriginalAddress;
					return null;
				}

				// Otherwise the first flagged suggestion in list order is returned.
				foreach (var suggestion in this.AddressCorrectionSuggestions)
					if (suggestion.UserWantsToApplyThisAddress == true)
						return suggestion;

				return null;
			}
			set
			{
				// Every flag is cleared first, so after this setter at most one address is marked.
				// A null value, or one not in the list, leaves nothing marked, which the getter
				// reads as no write.
				this.OriginalAddress.UserWantsToApplyThisAddress = false;
				foreach (var suggestion in this.AddressCorrectionSuggestions)
					suggestion.UserWantsToApplyThisAddress = false;

				if (this.OriginalAddress == value)
				{
					// Marking the original leads to a write only if its edited flag is also set;
					// otherwise the getter returns null.
					this.OriginalAddress.UserWantsToApplyThisAddress = true;
					return;
				}

				foreach (var suggestion in this.AddressCorrectionSuggestions)
				{
					if (suggestion == value)
					{
						suggestion.UserWantsToApplyThisAddress = true;
						return;
					}
				}
			}
		}

		public string SyvetixError { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Returns false only when the address update throws, and in that case the checksum step is
		/// skipped. Choosing to keep the current address still reaches the checksum step and
		/// returns true. The checksum calls sit outside the try, so anything they throw reaches the
		/// caller.
		/// </summary>
		public bool ActuallyPerformAddressResolution(SqlConnection scon)
		{
			// Do we need to actually update dynamics, or did the user say to keep it the same?
			if (this.UpdateDynamicsWithThisAddress == null)
			{
				TheirCompanyLogger.For().LogFullEvent(this.OriginalAddress.EmployeeNativeID, "Tracker.ResolutionForm", "EEAddressTracker", null, EventInitiators.User, "User wanted to keep the current Dynamics address.", null, EventReportVisibility.InternalTechReport, this.OriginalAddress.ToString(), null);
			}
			else
			{
				try
				{
					// The row is matched on employee and address code. Suggestions copy both from
					// the original, so applying a suggestion updates the original's row.
					SqlCommand cmd = new SqlCommand("UPDATE UPR00102 SET ADDRESS1 = @ADDRESS1, ADDRESS2 = @ADDRESS2, ADDRESS3 = @ADDRESS3, CITY = @CITY, STATE = @STATE, ZIPCODE = @ZIPCODE, COUNTY = @COUNTY, COUNTRY = @COUNTRY WHERE EMPLOYID = @EMPLOYID AND ADRSCODE = @ADRSCODE", scon);
					cmd.Parameters.AddWithValue("@EMPLOYID", this.UpdateDynamicsWithThisAddress.EmployeeNativeID);
					cmd.Parameters.AddWithValue("@ADRSCODE", this.UpdateDynamicsWithThisAddress.AddressNativeID);
					cmd.Parameters.AddWithValue("@ADDRESS1", this.UpdateDynamicsWithThisAddress.Street1);
					cmd.Parameters.AddWithValue("@ADDRESS2", this.UpdateDynamicsWithThisAddress.Street2);
					cmd.Parameters.AddWithValue("@ADDRESS3", this.UpdateDynamicsWithThisAddress.Street3);
					cmd.Parameters.AddWithValue("@CITY", this.UpdateDynamicsWithThisAddress.City);
					cmd.Parameters.AddWithValue("@STATE", this.UpdateDynamicsWithThisAddress.State);
					// Joins code and extension: "12345" and "6789" give "12345-6789", while a
					// blank extension gives just "12345".
					cmd.Parameters.AddWithValue("@ZIPCODE", this.UpdateDynamicsWithThisAddress.PostalCode + (string.IsNullOrWhiteSpace(this.UpdateDynamicsWithThisAddress.PostalExtension) ? "" : ("-" + this.UpdateDynamicsWithThisAddress.PostalExtension)));
					cmd.Parameters.AddWithValue("@COUNTRY", this.UpdateDynamicsWithThisAddress.Country);
					cmd.Parameters.AddWithValue("@COUNTY", this.UpdateDynamicsWithThisAddress.County);
					cmd.ExecuteNonQuery();
					// Set only after ExecuteNonQuery returns, so a failed update leaves the flag
					// unchanged.
					this.UserHasCorrected = true;
					TheirCompanyLogger.For().LogFullEvent(this.UpdateDynamicsWithThisAddress.EmployeeNativeID, "Tracker.ResolutionForm", "EEAddressTracker", null, EventInitiators.User, "Updated Dynamics Address at User's Request", this.UpdateDynamicsWithThisAddress.ToString(), EventReportVisibility.InternalTechReport, null, null);
				}
				catch (Exception ex)
				{
					TheirCompanyLogger.For().LogFullEvent(this.UpdateDynamicsWithThisAddress.EmployeeNativeID, "Tracker.ResolutionForm", "EEAddressTracker", null, EventInitiators.User, "Error Updating Dynamics Address at User's Request", this.UpdateDynamicsWithThisAddress.ToString(), EventReportVisibility.InternalTechReport, null, ex);
					// Returning here skips the checksum update, so no checksum is stored for an
					// address that was not written.
					return false;
				}
			}

			// Null here means neither a write nor an ignore was chosen, so no checksum is stored.
			if (this.UpdateChecksumTableWithThisAddressChecksum != null)
			{
				// Zero marks a checksum not yet computed; suggestions are built with zero, and a
				// loaded address passes its stored value through unless it is being written back.
				if (this.UpdateChecksumTableWithThisAddressChecksum.ThisAddressChecksum == 0 || this.ReasonForAddressChecksumChange == Utils.ReasonsToUpdateChecksums.ChangeAddress)
				{
					// Built from the street lines, city and state, then the same joined postal
					// value the update writes, then county and country.
					this.UpdateChecksumTableWithThisAddressChecksum.ThisAddressChecksum = Utils.GetChecksumOfTheseArguments(scon,
						new object[]
						{
							this.UpdateChecksumTableWithThisAddressChecksum.Street1,
							this.UpdateChecksumTableWithThisAddressChecksum.Street2,
							this.UpdateChecksumTableWithThisAddressChecksum.Street3,
							this.UpdateChecksumTableWithThisAddressChecksum.City,
							this.UpdateChecksumTableWithThisAddressChecksum.State,
							this.UpdateChecksumTableWithThisAddressChecksum.PostalCode + (string.IsNullOrWhiteSpace(this.UpdateChecksumTableWithThisAddressChecksum.PostalExtension) ? "" : ("-" + this.UpdateChecksumTableWithThisAddressChecksum.PostalExtension)),
							this.UpdateChecksumTableWithThisAddressChecksum.County,
							this.UpdateChecksumTableWithThisAddressChecksum.Country
						});
				}

				// Stored under the tracker name and employee code with an empty second key, tagged
				// with the reason computed above.
				Utils.UpdateGSDPIChecksum(scon, "EEAddressTracker", this.EmployeeNativeID, string.Empty, this.UpdateChecksumTableWithThisAddressChecksum.ThisAddressChecksum, this.ReasonForAddressChecksumChange);
				TheirCompanyLogger.For().LogFullEvent(this.UpdateChecksumTableWithThisAddressChecksum.EmployeeNativeID, "Tracker.ResolutionForm", "EEAddressTracker", null, EventInitiators.User, "Updated Checksum", this.ReasonForAddressChecksumChange + " : " + this.UpdateChecksumTableWithThisAddressChecksum.ThisAddressChecksum, EventReportVisibility.InternalTechReport, this.UpdateChecksumTableWithThisAddressChecksum.ToString(), null);
			}

			return true;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Starts with an empty suggestion list; the result stays at the enum's default until
		/// ValidationResult is set.
		/// </summary>
		public AddressAndValidation(Address original)
		{
			this.OriginalAddress = original;
			this.AddressCorrectionSuggestions = new List<Address>();
		}

		public AddressAndValidation(AddressVerificationWorkRecord toValidate, AddressVerificationWorkRecordResult addressResult)
		{
			// The name is first and last name joined by one space and the extension is empty. The
			// record's stored checksum is carried over, so an address that is only ignored keeps
			// it.
			var original = new Address(toValidate.FirstName + " " + toValidate.LastName,
				toValidate.EmployeeID,
				toValidate.EmployeeDexID,
				toValidate.AddressDexID,
				toValidate.AddressNativeID,
				toValidate.Address1,
				toValidate.Address2,
				toValidate.Address3,
				toValidate.City,
				toValidate.State,
				toValidate.Zip,
				string.Empty,
				toValidate.CountryFIPSCode,
				toValidate.County,
				toValidate.ThisAddressChecksum);
			this.OriginalAddress = original;
			this.AddressCorrectionSuggestions = new List<Address>();

			this.validationResult = addressResult.ValidationResult;

			this.addressIsBad = false;

			// Any result other than Valid adds the returned lines as one suggestion, with checksum
			// 0 so that it is computed if chosen.
			if (this.validationResult != ValidationResults.Valid)
			{
				this.addressIsBad = true;
				var suggestion = new Address(original.EmployeeName,
					original.EmployeeNativeID,
					original.EmployeeDexID,
					original.AddressDexID,
					original.AddressNativeID,
					addressResult.Address1,
					addressResult.Address2,
					addressResult.Address3,
					addressResult.City,
					addressResult.State,
					addressResult.Zip,
					original.PostalExtension,
					original.Country,
					original.County,
					0);
				this.AddressCorrectionSuggestions.Add(suggestion);
			}

			// A blank first line marks the entry bad and relabels a Valid result as
			// BlankAddressLineOne; any other result is kept.
			if (toValidate.BlankAddressLineOne)
			{
				this.addressIsBad = true;
				if (this.validationResult == ValidationResults.Valid)
					this.ValidationResult = ValidationResults.BlankAddressLineOne;

				// Builds a suggestion that leads with the result's second line. The test reads the
				// original's line two, not the result's.
				if (!string.IsNullOrEmpty(original.Street2))
				{
					var suggestion = new Address(original.EmployeeName,
						original.EmployeeNativeID,
						original.EmployeeDexID,
						original.AddressDexID,
						original.AddressNativeID,
						addressResult.Address2,
						addressResult.Address3,
						addressResult.Address1,
						addressResult.City,
						addressResult.State,
						addressResult.Zip,
						original.PostalExtension,
						original.Country,
						original.County,
						0);
					// Every suggestion carries the original's employee code, so this removes any
					// suggestion added above and leaves only the reordered one.
					this.AddressCorrectionSuggestions.RemoveAll(existing => existing.EmployeeNativeID == suggestion.EmployeeNativeID);
					this.AddressCorrectionSuggestions.Add(suggestion);
				}
				else if (!string.IsNullOrEmpty(original.Street3))
				{
					// Same reordering but leading with the third line; used only when line two is
					// empty.
					var suggestion = new Address(original.EmployeeName,
						original.EmployeeNativeID,
						original.EmployeeDexID,
						original.AddressDexID,
						original.AddressNativeID,
						addressResult.Address3,
						addressResult.Address2,
						addressResult.Address1,
						addressResult.City,
						addressResult.State,
						addressResult.Zip,
						original.PostalExtension,
						original.Country,
						original.County,
						0);
					this.AddressCorrectionSuggestions.RemoveAll(existing => existing.EmployeeNativeID == suggestion.EmployeeNativeID);
					this.AddressCorrectionSuggestions.Add(suggestion);
				}
				else if (this.AddressCorrectionSuggestions.Count == 0)
				{
					// Reached when lines two and three are both empty. It throws only if no
					// suggestion exists, which happens when the result was Valid, since an invalid
					// result has already added one.
					throw new Exception($"The employee {this.EmployeeNativeID} doesn't have an address that we can find.");
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Marks the original bad for a blank first line, or for a blank city paired with a missing
		/// zip or one not exactly five characters long. A present city passes regardless of zip.
		/// Each outcome is logged under the batch, and an exception is logged rather than rethrown,
		/// leaving the flag as it was.
		/// </summary>
		private void PerformVeryBasicValidation(string batch)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(this.OriginalAddress.Street1) == true)
				{
					this.addressIsBad = true;
					TheirCompanyLogger.For().LogFullEvent(this.EmployeeNativeID, "Tracker.CheckForAlerts", "EEAddressTracker", batch, EventInitiators.User, "Basic Validaiton Failed", "No Street Address", EventReportVisibility.TechAndClientReports, null, null);
					return;
				}

				if (string.IsNullOrWhiteSpace(this.OriginalAddress.City) == true)
				{
					if (string.IsNullOrWhiteSpace(this.OriginalAddress.PostalCode) == true)
					{
						TheirCompanyLogger.For().LogFullEvent(this.EmployeeNativeID, "Tracker.CheckForAlerts", "EEAddressTracker", batch, EventInitiators.User, "Basic Validaiton Failed", "No City/Zip", EventReportVisibility.TechAndClientReports, null, null);
						this.addressIsBad = true;
						return;
					}
					else if (this.OriginalAddress.PostalCode.Length != 5)
					{
						// Length counts every character, so "12345-6789" with a blank city fails
						// here.
						TheirCompanyLogger.For().LogFullEvent(this.EmployeeNativeID, "Tracker.CheckForAlerts", "EEAddressTracker", batch, EventInitiators.User, "Basic Validaiton Failed", "No City and Bad Zip", EventReportVisibility.TechAndClientReports, null, null);
						this.addressIsBad = true;
						return;
					}
				}

				// Reached when line one is present and either the city is present or the zip is
				// exactly five characters.
				TheirCompanyLogger.For().LogFullEvent(this.EmployeeNativeID, "Tracker.CheckForAlerts", "EEAddressTracker", batch, EventInitiators.User, "Basic Validaiton Succeeded", null, EventReportVisibility.TechAndClientReports, null, null);
			}
			catch (Exception ex)
			{
				TheirCompanyLogger.For().LogFullEvent(this.EmployeeNativeID, "Tracker.CheckForAlerts", "EEAddressTracker", batch, EventInitiators.User, "Erorr while performing basic validation", this.OriginalAddress.ToString(), EventReportVisibility.ClientReport, null, ex);
			}
		}
		#endregion
	}
}
