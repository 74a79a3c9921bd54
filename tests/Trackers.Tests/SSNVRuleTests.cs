/*
 * Tests the SSN verification tracker's explanation text for each verification code, reached by
 * reflection. It also tests the filtering and paging of the all-employee resolution form, built
 * from employees held in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector.Trackers.TrackerSSNV;
using Xunit;

namespace Trackers.Tests
{
	public class SSNVRuleTests
	{
		/// <summary>
		/// Every employee shares one SSN and birth date; only the ID, the names and the
		/// verification code differ.
		/// </summary>
		private static WSBriefTypicaEmployee Employee(string id, SSAVerificationResults code)
		{
			return new WSBriefTypicaEmployee { EmployeeID = id, FirstName = "First" + id, LastName = "Last" + id, SSN = "201441001", BirthDate = new DateTime(1980, 1, 5), errCode = code };
		}

		[Theory]
		[InlineData(SSAVerificationResults.MisMatch, "name and Social Security Number do not match")]
		[InlineData(SSAVerificationResults.MismatchedDOB, "Date of Birth is Incorrect")]
		[InlineData(SSAVerificationResults.Pending, "currently pending")]
		[InlineData(SSAVerificationResults.SSNNotFound, "unknown error")]
		public void EachVerificationCodeIsExplainedToTheUser(SSAVerificationResults code, string expected)
		{
			MethodInfo explain = typeof(SSNVTracker).GetMethod("ConvertSSNVErrorCodeToErrorString", BindingFlags.NonPublic | BindingFlags.Static);

			Assert.Contains(expected, (string)explain.Invoke(null, new object[] { code }));
		}

		[Theory]
		[InlineData("All Results", 10, "Page 1 of 3")]
		[InlineData("Invalid SSN", 3, "Page 1 of 1")]
		[InlineData("Name and SSN do not match", 2, "Page 1 of 1")]
		[InlineData("Unable To Inspect", 1, "Page 1 of 1")]
		[InlineData("Pending", 4, "Page 1 of 1")]
		public void TheResolutionFiltersResultsByIssueTenToAPage(string filter, int rows, string page)
		{
			var results = new List<WSBriefTypicaEmployee>();
			// The counts per code are 3, 2, 1, 4, 2 and 13, which makes 25 employees. Each ID
			// joins the code's name with its index, so every ID is unique.
			var codes = new[] { SSAVerificationResults.SSNNotFound, SSAVerificationResults.NoMatch, SSAVerificationResults.Somethingwrongwithinputs, SSAVerificationResults.ReceivedForWork, SSAVerificationResults.Valid, SSAVerificationResults.MisMatch };
			var counts = new[] { 3, 2, 1, 4, 2, 13 };
			for (int c = 0; c < codes.Length; c++)
				for (int i = 0; i < counts[c]; i++)
					results.Add(Employee(codes[c] + i.ToString(), codes[c]));

			// With 25 employees at ten to a page, All Results shows 10 rows on page 1 of 3. Each
			// other filter's expected row count equals the count of one code: 3, 2, 1 and 4.
			using (var form = new AllEEsResolutionForm(results, null, false))
			{
				((ComboBox)form.Controls.Find("cbSuggestionFilter", true).Single()).SelectedItem = filter;

				Assert.Equal(rows, form.Controls.Find("PanEEControlHolder", true).Single().Controls.Count);
				Assert.Equal(page, form.Controls.Find("lblPagination", true).Single().Text);
			}
		}
	}
}
