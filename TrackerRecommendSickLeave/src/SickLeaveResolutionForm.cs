using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.Engines.SickLeaveRulesEngine;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Drawing;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	public partial class SickLeaveResolutionForm : Form
    {
		#region Properties
		/// <summary>
		/// Rule name to every employee result that has a result for that rule. Filled in Load.
		/// </summary>
		private Dictionary<string, List<EmployeeSickLeaveRuleResult>> ruleResults = new Dictionary<string, List<EmployeeSickLeaveRuleResult>>();
		private Dictionary<string, string> textToAddressGroupKeyMapping = new Dictionary<string,string>();
		private List<SickLeaveRuleApplicationSettings> ruleSettings;

		/// <summary>
		/// Page size used by all paging math. Example: 20 gives pages 1-20, 21-40, and so on.
		/// </summary>
		private int numAddressesPerPage = 20;
		private string currentRule = "";
		private int totalSuggestions;
		private bool loading;

		// paging info
		private string previousPageFormat = "<Previous ({0}-{1})";
		private string nextPageFormat = "Next ({0}-{1})>";
		private string currentlyShowingFormat = "Results {0} - {1}";

		// summary control data
		private EmployeeSickLeaveRuleResult toShow;
		private List<EmployeeSickLeaveRuleResult> employeeSickLeaveResults;
		private string sqlConnectionString;
        /// <summary>
        /// Rule name, then group key ("AllEmployees" or an eligibility status name), then the
        /// employee controls. Rebuilt in full by addressSuggestionLoader_RunWorkerCompleted.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<SickLeaveEmployeeControl>>> cachedEligibilityControls = new Dictionary<string, Dictionary<string, List<SickLeaveEmployeeControl>>>();

		// summary data
		private string _summaryTitle = "Employee Minimum Sick Leave Results";
		private string _summaryDesc = "The results of the minimum sick leave accrual verification are shown below.";
		private string _formattedRuleSuggestionTitle = "Employee Minimum Sick Leave Results";
		private string _formattedRuleSuggestionDesc = "The results of the minimum sick leave accrual verification for {0} are shown below.";

		// paging/filtering
		private int currentPage;
		private int lastPage;

		// loader
		private bool workerFinished = false;

		// scrolling
		private int currentScrollPosition;
		#endregion

		#region Constructors
		public SickLeaveResolutionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields must be set before the summary controls are built, since
        /// LoadRuleSummaryControls reads employeeSickLeaveResults.
        /// </summary>
        public SickLeaveResolutionForm(List<EmployeeSickLeaveRuleResult> employeeSickLeaveResults,
			List<SickLeaveRuleApplicationSettings> ruleSettings, string sqlConnectionString) : this()
        {					
            // set the results and connection string for this form
			this.employeeSickLeaveResults = employeeSickLeaveResults;
            this.sqlConnectionString = sqlConnectionString;
			this.ruleSettings = ruleSettings;

			// load the employee sick leave result summary control with rule information (so we know how many employees have each issue)
			LoadRuleSummaryControls();

			// load employee sick leave result summaries into the flow layout panel
			FillAndShowResultsSummary();
        }
        #endregion

		#region Form Load
        private void LoadRuleSummaryControls()
		{
			/// first load all of the possible states and the respective rules into a dictionary
			Dictionary<string, Dictionary<string, List<EmployeeSickLeaveRuleResult>>> sleaveInfo = new Dictionary<string, Dictionary<string, List<EmployeeSickLeaveRuleResult>>>();
			
			// lets just load the dictionary data the first time
			// loop thru all of the employees and add them to the dictionary, keyed by state and summary object
			foreach (EmployeeSickLeaveRuleResult empRuleResult in employeeSickLeaveResults)
			{
				// loop thru the employee result to see if it is already keyed in the dictionary...if not, add it to the list for that state/rule
				foreach (SickLeaveRuleResult ruleResult in empRuleResult.SickLeaveRuleResults)
				{
					// Results are grouped by state, then by rule name. An employee is added once
					// for each rule result, so it can appear under several rules and states.
					if (!(sleaveInfo.ContainsKey(ruleResult.RuleState)))
						sleaveInfo.Add(ruleResult.RuleState, new Dictionary<string, List<EmployeeSickLeaveRuleResult>>());
					// add rule to the dictionart based on its name
					if (!(sleaveInfo[ruleResult.RuleState].ContainsKey(ruleResult.RuleName)))
						sleaveInfo[ruleResult.RuleState].Add(ruleResult.RuleName, new List<EmployeeSickLeaveRuleResult>());

					sleaveInfo[ruleResult.RuleState][ruleResult.RuleName].Add(empRuleResult);
				}
			}

			// create the controls based on the dictionary
			flowSummary.Controls.Clear();
			foreach (string state in sleaveInfo.Keys)
			{
				// create a new empSummaryControl to track the information for the current rule group
				// give them alternating colors
				SickLeaveSummaryControl slsControl = new SickLeaveSummaryControl(state, sleaveInfo[state]);
				// The count is read before Add, so the first control is AliceBlue and the colors
				// alternate after that.
				slsControl.BackColor = (flowSummary.Controls.Count % 2 == 0) ? Color.AliceBlue : Color.White;
				slsControl.Width = flowSummary.Width - 10;
				slsControl.DisplaySickLeaveRuleDetailsEvent += new SickLeaveSummaryControl.DisplaySickLeaveRuleDetails(ShowDetailsOfClickedRule);
				flowSummary.Controls.Add(slsControl);
			}

			// This counts employees with at least one recommendation, not rule results. An
			// employee with three recommendations adds 1.
			totalSuggestions = employeeSickLeaveResults.Count(res => res.RecommendationCount > 0);
        }

		private void HandlePanelDependentControls(bool showSummaryControls)
		{
			// handle the controls for paging/filtering first
			lblShow.Visible = !showSummaryControls;
			cbSuggestionFilter.Visible = !showSummaryControls;
			llExportVisibleResults.Visible = !showSummaryControls;
			llUpdateAllRuleSuggestions.Visible = !showSummaryControls;
			if (showSummaryControls)
			{
				// On the review panel these links are not set here. HandlePagingOptions sets their
				// visibility.
				this.llFirstPage.Visible = this.llNextPage.Visible = this.llLastPage.Visible = this.lCurrResults.Visible = this.llPreviousPage.Visible = false;
			}

			// handle setting up most of the control text for the panel and nav buttons
			lblTitle.Text = showSummaryControls ? _summaryTitle : string.Format(_formattedRuleSuggestionTitle);
			lblTitleDesc.Text = showSummaryControls ? _summaryDesc : string.Format(_formattedRuleSuggestionDesc, currentRule);
			bNextFinish.Visible = true;
			bNextFinish.Text = showSummaryControls ? "Finish" : "Apply";
			bQuit.Visible = !showSummaryControls;
			bQuit.Text = showSummaryControls ? "Quit" : "Back";
		}

		private void RefreshValidationSummaries()
		{
			// 1 gives "1 Employee ...", and 0 or 3 give "Employees".
			lblSummaryPossibleIssues.Text = string.Format("{0} Employee{1} may have Incorrect Sick Leave Amounts",
				totalSuggestions, (totalSuggestions == 1) ? "" : "s");
		}

        private void SickLeaveResolutionForm_Load(object sender, EventArgs e)
        {
			// set loading flag
			loading = true;

			// initialize our keyed dictionary
			this.textToAddressGroupKeyMapping.Clear();
			// The keys on the left must match the cbSuggestionFilter items exactly. "No
			// Suggestions" maps to WasRecommended, which is also the status given to applied
			// results.
			this.textToAddressGroupKeyMapping.Add("All Employees", "AllEmployees");
			this.textToAddressGroupKeyMapping.Add("Employees with Suggestions", SickLeaveRuleEligibilityStatus.Eligible.ToString());
			this.textToAddressGroupKeyMapping.Add("Employees with No Suggestions", SickLeaveRuleEligibilityStatus.WasRecommended.ToString());
			this.textToAddressGroupKeyMapping.Add("Employees Not Eligible", SickLeaveRuleEligibilityStatus.EmployeeNotEligible.ToString());

			// bring our summary panel to the front and hide the rule suggestion panel
			panSummary.BringToFront();
			flowReviewRuleSuggestions.Visible = false;

			// set the default filter for all rule suggestions to employees with suggestions
			cbSuggestionFilter.SelectedIndex = 1;

			// loop over the address results and load the rule/address results into the dictionary
			foreach (EmployeeSickLeaveRuleResult empSordSummary in employeeSickLeaveResults)
			{
				foreach (SickLeaveRuleResult ruleResult in empSordSummary.SickLeaveRuleResults)
				{
					if (!(ruleResults.ContainsKey(ruleResult.RuleName)))
						ruleResults.Add(ruleResult.RuleName, new List<EmployeeSickLeaveRuleResult>());
					ruleResults[ruleResult.RuleName].Add(empSordSummary);
				}
			}

			// hide all the buttons that don't belong on the summary panel
			HandlePanelDependentControls(true);
			
			// set loading flag
			loading = false;
        }
        #endregion

		#region Relationship, Form, and Paging Handlers/Functions
		/// <summary>
		/// Function to popuate flow layout panel with sord result summaries.
		/// </summary>
		private void FillAndShowResultsSummary()
		{
            this.Cursor = Cursors.WaitCursor;

            this.cbSuggestionFilter.Visible = false;

			RefreshValidationSummaries();

			HandlePanelDependentControls(true);

			Application.DoEvents();
			this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Function to populate flow layout panel with rule suggestions.
		/// </summary>
		public void FillAndShowReviewRuleSuggestions()
		{
			this.Cursor = Cursors.WaitCursor;

			this.cbSuggestionFilter.Visible = true;

			// first reset...
			flowReviewRuleSuggestions.Controls.Clear();
			
			// get the current group based on our selection using the group lookup dictionary
			string currentGroup = textToAddressGroupKeyMapping[cbSuggestionFilter.Text];
			// The cache is keyed by rule name, then by group key. It must already be built by
			// addressSuggestionLoader_RunWorkerCompleted, and currentRule must be set before this
			// runs. The group key comes from the display text, so the combo box items and the keys
			// added in Load and in the cache build must stay in step.
			List<SickLeaveEmployeeControl> cachedGroup = this.cachedEligibilityControls[this.currentRule][currentGroup];

			// get the relevant controls
			cachedGroup = cachedGroup.Where(a => !(a.EESickLeaveResult.SickLeaveRuleResults.Any(res => res.RuleName == this.currentRule && res.Ignore))).ToList();
			// if we searched, filter on the employees we are displaying
			if (!string.IsNullOrEmpty(tbSearchEmployees.Text))
				cachedGroup = (from e in cachedGroup where e.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName.ToLower().Contains(tbSearchEmployees.Text.ToLower())
							   || e.EESickLeaveResult.EmpSickLeaveInfo.EmployeeID.ToLower().Contains(tbSearchEmployees.Text.ToLower()) select e).ToList();

			// determine how many address suggestions we are currently paging
			HandlePagingOptions(cachedGroup.Count);

			// now lets add our rule suggestions that are within the bounds of our current page...
			flowReviewRuleSuggestions.SuspendLayout();
			// When everything fits on one page, currentPage is not used. A count of 20 with 20 per
			// page is shown in full.
			if (cachedGroup.Count <= this.numAddressesPerPage)
				flowReviewRuleSuggestions.Controls.AddRange(cachedGroup.ToArray());
			else
			{
				// Start and end indexes of the page. Page 3 at 20 per page gives i = 40..59. A
				// page of 0 or 1 clamps the start to 0. The break below stops at the last element,
				// so a 45-item list on page 3 adds 40..44.
				for (int i = ((currentPage - 1) * numAddressesPerPage) > 0 ? ((currentPage - 1) * numAddressesPerPage) : 0; i < currentPage * numAddressesPerPage; i++)
				{
					flowReviewRuleSuggestions.Controls.Add(cachedGroup[i]);

					if (cachedGroup.Count - 1 == i)
						break;
				}
			}
			flowReviewRuleSuggestions.ResumeLayout();

			// scroll to the top
			if (flowReviewRuleSuggestions.VerticalScroll.Visible)
				flowReviewRuleSuggestions.VerticalScroll.Value = 0;

			// lets show our panels
			if (!loading)
			{
				HandlePanelDependentControls(false);
			}

			Application.DoEvents();
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region Panel 2 Navigation
		private void bApply_Click(object sender, EventArgs e)
        {
            
		}
		#endregion

		#region Panel 3 Navigation
		public void bBack_Click(object sender, EventArgs e)
		{
			// resize panel2 and panel3
			ResizeAndReplacePanels();

			// show the summary panel controls
			HandlePanelDependentControls(true);

			// reload summaries
			FillAndShowResultsSummary();
		}

		private void bNextFinish_Click(object sender, EventArgs e)
        {
			// wrap this function in a try catch block to ensure we dont leave form in wait mode
			try
			{
				// The button text is the mode flag. It is set to "Finish" or "Apply" by
				// HandlePanelDependentControls and by the cache rebuild, so changing the captions
				// changes the behavior.
				if (bNextFinish.Text == "Finish")
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					this.Cursor = Cursors.WaitCursor;
					// apply suggested addresses on the current ruleControl page
					TheirCompanyLogger.For(null).LogFullEvent(null, "Traker.ResolutionWizard", "SickLeaveTracker", null,
						Syvetix.PayrollInspector.EventInitiators.USER, "Updating current group of sick leave employees",
						employeeSickLeaveResults.Count.ToString() + " of " + lblTitleDesc.Text, EventReportVisibility.InternalOnly, null, null);
					// One connection, opened once, serves every employee in the loop.
					using (SqlConnection connection = new SqlConnection(this.sqlConnectionString))
					{
						connection.Open();

						foreach (EmployeeSickLeaveRuleResult empSickLeaveResult in employeeSickLeaveResults)
						{
							// we need to update our results based on the user selections
							// we need to update ALL employees with the current rule to nor ignore so that we pickup any changes to rule that they want to ignore
							empSickLeaveResult.UpdateCacheResultsToIgnore(connection);

							// lets grab the current rule the use has set the "UserWantsToApplyThisResult" flag for, and is eligible for the update
							SickLeaveRuleResult ruleResultToApply = empSickLeaveResult.SickLeaveRuleResults.FirstOrDefault(r => r.RuleName == currentRule
								&& r.UserWantsToApplyThisResult && r.EligibilityStatus == SickLeaveRuleEligibilityStatus.Eligible);
							if (ruleResultToApply != null)
							{
								// A failure is logged and reported for that employee only, and the
								// loop goes on. The failed result keeps its flags, so it stays
								// Eligible.
								try
								{
									// update employee by applying the sick leave change in GP
									Syvetix.PayrollInspector.PayrollInspectorPackageStuffs.PackageStuffs.UpdateGPWithSickLeaveRuleResult(empSickLeaveResult.EmpSickLeaveInfo.EmployeeID, ruleResultToApply, ruleResultToApply.SickLeaveBalanceCode, connection);

									// change the flag for the rule result and reset the current info
									ruleResultToApply.RecommendationApplied = true;
									// After this the result counts as WasRecommended. The rebuild
									// started below then files its control under "Employees with
									// No Suggestions".
									ruleResultToApply.EligibilityStatus = SickLeaveRuleEligibilityStatus.WasRecommended;
									// we must update the recommendation because it goes by the TOTAL # that they have accrued...so e.g. if current balance is 100, and the recommendation for 096
									// says we need to add 16 hours...we have to update the recommendation to 096 to 112, so that any other sick leave recommendations pick up the new recommendation
									empSickLeaveResult.UpdateRecommendationBasedOnAppliedSuggestion(ruleResultToApply, ruleSettings);
									// now update the current info for the employee in the recommendation, so that they have this new current balance and accrual to reflect thier update
									// we should update this so in can run multiple verifications against the recommendations
									ruleResultToApply.CurrentSickLeaveInfo.CurrentBalance = ruleResultToApply.RecommendedBalance;
									ruleResultToApply.CurrentSickLeaveInfo.YTDAccrued = ruleResultToApply.RecommendedAccrual;
								}
								catch (Exception ex)
								{
									TheirCompanyLogger.For(null).LogFullEvent(empSickLeaveResult.EmpSickLeaveInfo.EmployeeID, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, null,
										Syvetix.PayrollInspector.EventInitiators.USER, "Unexpected error while applying a sick leave suggestion", null,
										EventReportVisibility.InternalOnly, null, ex);
									MessageBox.Show("Could not apply the sick leave change to you requested to employee " + empSickLeaveResult.EmpSickLeaveInfo.EmployeeID,
										"Sick Leave Repair Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
					}


					// The controls are rebuilt in RunWorkerCompleted, which is raised on the UI
					// thread after this handler returns. That rebuild also puts the button back to
					// "Finish".
					this.addressSuggestionLoader.RunWorkerAsync();
					System.Threading.Thread.Sleep(1000);

					// load the employee sick leave result summary control with rule information (so we know how many employees have each issue)
					LoadRuleSummaryControls();

					// resize panel2 and panel3
					ResizeAndReplacePanels();

					// show the summary panel controls
					HandlePanelDependentControls(true);

					// load
					FillAndShowResultsSummary();
				}
			}
			catch (Exception ex)
			{
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, null,
					Syvetix.PayrollInspector.EventInitiators.USER, "Unexpected error while applying all sick leave suggestions", null,
					EventReportVisibility.InternalOnly, null, ex);
				MessageBox.Show("Could not apply all of the changes you requested.",
					"Sick Leave Repair Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		private void bClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
        #region Drawing/Display Functions
        private void panFlowHolder_Paint(object sender, PaintEventArgs e)
        {
            
        }        

        private void cbSuggestionFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
			this.Cursor = Cursors.WaitCursor;

			// A different group can have fewer pages, so paging starts over at page 1.
			currentPage = 1;
			// A filter change made before the cache is built, or during Load, only resets the
			// page.
			if (!this.loading && cachedEligibilityControls.Count > 0)
				FillAndShowReviewRuleSuggestions();

			this.Cursor = Cursors.Default;
        }
		#endregion        

		#region Paging
		/// <summary>
		/// Function to reset emaployees to remind when you go back to summary page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bQuit_Click(object sender, EventArgs e)
		{
			// The bQuit text selects the action: "Quit" closes the form and "Back" returns to the
			// summary. The text is set in HandlePanelDependentControls.
			if (this.bQuit.Text == "Quit")
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// cancel all of our chnages on the suggestion page...
				foreach (string key in cachedEligibilityControls[currentRule].Keys)
				{
					// This matches the key built from SickLeaveRuleEligibilityStatus.Eligible.
					// Those controls are also held in "AllEmployees", so that view is reset as
					// well.
					if (key.ToLower().StartsWith("eligible"))
						cachedEligibilityControls[currentRule][key].ForEach(delegate(SickLeaveEmployeeControl c)
						{
							EligibleEmployeeControl eligContr = c as EligibleEmployeeControl;
							if (eligContr != null)
								eligContr.SetToRemind();
						});
				}

				// resize panel2 and panel3
				ResizeAndReplacePanels();

				// show the summary panel controls
				HandlePanelDependentControls(true);

				// load
				FillAndShowResultsSummary();
			}
		}

		/// <summary>
		/// Function that toggles the summary panel and the suggestion panel, depending on which
		/// one is visible.
		/// </summary>
		private void ResizeAndReplacePanels()
		{
            if (panSummary.Visible)
			{
                this.flowReviewRuleSuggestions.Visible = true;
				// The suggestion list starts 29 px below the top of the summary panel, leaving the
				// search and filter row visible. With the designer values 43 + 29 = 72 and 492 -
				// 29 = 463. The else branch adds the 29 back.
				this.flowReviewRuleSuggestions.Location = new Point(panSummary.Location.X, panSummary.Location.Y + 29);
				this.flowReviewRuleSuggestions.Size = new Size(panSummary.Size.Width, panSummary.Height - 29);
				this.flowReviewRuleSuggestions.BringToFront();
				
				panSummary.Visible = false;
				// Growing and then shrinking the form by 1 px raises Resize on the anchored
				// panels. Their handlers then refit the child widths.
				this.Size = new Size(this.Size.Width + 1, this.Size.Height);
				this.Size = new Size(this.Size.Width - 1, this.Size.Height);

				// handle *THE BUG*
				Application.DoEvents(); // this is needed in case of a resize event when the control re-enters the page after being hidden...so it doesn't look funny!
            }
            else
            {
				// reset back to the summary template
				panSummary.Visible = true;

				// reset locations
				panSummary.Location = new Point(flowReviewRuleSuggestions.Location.X, flowReviewRuleSuggestions.Location.Y - 29);
				panSummary.Size = new Size(flowReviewRuleSuggestions.Size.Width, flowReviewRuleSuggestions.Size.Height + 29);
				panSummary.BringToFront();

				//reset summary and suggestions based on any change we made
				this.flowReviewRuleSuggestions.Visible = false;
            }
		}

		/// <summary>
		/// Function that jumps to the last page of results.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void llLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentPage = lastPage;
			FillAndShowReviewRuleSuggestions();
		}

		/// <summary>
		/// Function the set the current page to the first page and refresh results.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void llFirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentPage = 1;
			FillAndShowReviewRuleSuggestions();
		}

		/// <summary>
		/// Function that decrements the current page and refreshes the results.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void llPreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentPage--;
			FillAndShowReviewRuleSuggestions();
		}

		/// <summary>
		/// Function that increments the current page and refreshes the results.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void llNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			currentPage++;
			FillAndShowReviewRuleSuggestions();
		}

		/// <summary>
		/// Funtion that updates the paging controls based on the total address that should be displayed.
		/// </summary>
		/// <param name="totalResults"></param>
		private void HandlePagingOptions(int totalResults)
		{
			lastPage = 0;
			int lastPageResults = 0;

			// lets figure out our last page if we have any results
			if (totalResults > 0)
			{
				// Example with 45 results at 20 per page: 45 / 20 = 2 with a remainder of 5, so
				// lastPage becomes 3 and lastPageResults is 5. With 40 results the remainder is 0,
				// so lastPage stays 2 and the last page holds a full 20.
				lastPage = totalResults / numAddressesPerPage;
				lastPageResults = totalResults % numAddressesPerPage;
				if (lastPageResults == 0)
					lastPageResults = numAddressesPerPage;
				else
					lastPage++;
			}
			else
				currentPage = 0;

			// determine which paging controls should be displayed
			// first...the "go to first page" and "go to previous page" links should be visible when current page is more than 1
			llFirstPage.Visible = llPreviousPage.Visible = currentPage > 1;
			// next...the "go to last page" and "go to next page" links should be visible if current page is different from last page
			llLastPage.Visible = llNextPage.Visible = !(currentPage == lastPage);
			// lastly, show the current results only if there are "current results"
			lCurrResults.Visible = lastPage > 0;

			// now handle the text based on our current page
			// first get the current starting/ending address number
			int startingNumber = ((currentPage - 1) * numAddressesPerPage) + 1;
			// Page 3 gives 41 - 60. If page 3 is also the last page with 5 results, the check
			// below trims this to 41 - 45.
			int endingNumber = startingNumber + numAddressesPerPage - 1;

			// now get our upper and lower bounds using the page size
			int prevPageStart = startingNumber - numAddressesPerPage;
			int prevPageEnd = endingNumber - numAddressesPerPage;
			int nextPageStart = startingNumber + numAddressesPerPage;
			int nextPageEnd = endingNumber + numAddressesPerPage;

			// handle setting up our numbers based on the last page
			if (currentPage == lastPage)
				endingNumber = startingNumber + lastPageResults - 1;
			// On the page before the last, the "Next" text shows the real size of the last page.
			// Page 2 of 3 with 5 left shows "Next (41-45)>".
			if (currentPage + 1 == lastPage)
				nextPageEnd = nextPageStart + lastPageResults - 1;

			// now populate the numbers into the text based on the text format strings for our current text
			llPreviousPage.Text = string.Format(previousPageFormat, prevPageStart, prevPageEnd);
			llNextPage.Text = string.Format(nextPageFormat, nextPageStart, nextPageEnd);
			lCurrResults.Text = string.Format(currentlyShowingFormat, startingNumber, endingNumber);

			// now handle the locations based on the texts
			Point tempPoint = new Point(llPreviousPage.Location.X + llPreviousPage.Size.Width + 2, llPreviousPage.Location.Y);
			this.lCurrResults.Location = tempPoint;
			tempPoint = new Point(lCurrResults.Location.X + lCurrResults.Size.Width + 2, llPreviousPage.Location.Y);
			this.llNextPage.Location = tempPoint;
			tempPoint = new Point(llNextPage.Location.X + llNextPage.Size.Width + 1, llPreviousPage.Location.Y);
			this.llLastPage.Location = tempPoint;
		}
		#endregion

		#region Load Address Objects into Memory on Form Load
		private void addressSuggestionLoader_DoWork(object sender, DoWorkEventArgs e)
		{
			// workerFinished is cleared here and set again only at the end of RunWorkerCompleted.
			workerFinished = false;
		}

		private void addressSuggestionLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // The button is disabled while the cache is rebuilt, so the "Loading..." text is never
            // read as a mode in bNextFinish_Click.
            this.bNextFinish.Enabled = false;
            this.bNextFinish.Text = "Loading...";
            System.Windows.Forms.Application.DoEvents();

            this.cachedEligibilityControls.Clear();

            // run through our address results, and add controls by rule based on results
            foreach (var res in this.employeeSickLeaveResults)
            {
                foreach (var ruleResult in res.SickLeaveRuleResults)
                {
                    // initialize each rule with correct summary results (in case some rules don't have any suggestions)
                    if (!this.cachedEligibilityControls.ContainsKey(ruleResult.RuleName))
		            {
                        this.cachedEligibilityControls.Add(ruleResult.RuleName, new Dictionary<string, List<SickLeaveEmployeeControl>>());
			            // Every rule gets all four group lists, even empty ones. The lookup in
			            // FillAndShowReviewRuleSuggestions then finds a key for any filter.
			            this.cachedEligibilityControls[ruleResult.RuleName].Add("AllEmployees", new List<SickLeaveEmployeeControl>());
			            this.cachedEligibilityControls[ruleResult.RuleName].Add(SickLeaveRuleEligibilityStatus.WasRecommended.ToString(), new List<SickLeaveEmployeeControl>());
			            this.cachedEligibilityControls[ruleResult.RuleName].Add(SickLeaveRuleEligibilityStatus.Eligible.ToString(), new List<SickLeaveEmployeeControl>());
			            this.cachedEligibilityControls[ruleResult.RuleName].Add(SickLeaveRuleEligibilityStatus.EmployeeNotEligible.ToString(), new List<SickLeaveEmployeeControl>());
		            }

					SickLeaveEmployeeControl newControl;
					if (ruleResult.EligibilityStatus == SickLeaveRuleEligibilityStatus.EmployeeNotEligible)
						newControl = new NonEligbileEmployeeControl(res, ruleResult.RuleName);
					else
						newControl = new EligibleEmployeeControl(res, ruleResult.RuleName);

                    // now do the heavy lifting of adding the controls into the system
                    this.cachedEligibilityControls[ruleResult.RuleName]["AllEmployees"].Add(newControl);
                    // The same control object sits in "AllEmployees" and in its status list. A
                    // change made through either list shows in both.
                    this.cachedEligibilityControls[ruleResult.RuleName][ruleResult.EligibilityStatus.ToString()].Add(newControl);
                }
            }

			// now update the cachedEligibilityControls lists to be sorted by name...just need to sort by the all employees, since they are already references all elsewhere
			foreach (string ruleName in cachedEligibilityControls.Keys)
			{
				// Only the "AllEmployees" lists are sorted here.
				cachedEligibilityControls[ruleName]["AllEmployees"].Sort(SickLeaveEmployeeControl.SortCompare);
			}

            this.bNextFinish.Enabled = true;
            this.bNextFinish.Text = "Finish";
			workerFinished = true;
		}
		#endregion

		private void AddressResolutionForm_Shown(object sender, EventArgs e)
		{
			Application.DoEvents();
			// DoEvents lets the form paint before the cache build starts. Until RunWorkerCompleted
			// has run, the cache is empty.
			addressSuggestionLoader.RunWorkerAsync();
		}

		#region Summary Interaction Functions
		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The link's Tag holds the rule name used as the cache key.
			currentRule = ((LinkLabel)sender).Tag.ToString();
			FillAndShowReviewRuleSuggestions();
			ResizeAndReplacePanels();
		}
		#endregion

		private void ShowDetailsOfClickedRule(object sender, EventArgs e)
		{
			// currentRule must be set first, because the fill indexes the cache by it. The panels
			// are swapped only after the list is filled.
			currentRule = ((SickLeaveSummaryControl)sender).RuleInfoToDisplay;
			currentPage = 1;
			FillAndShowReviewRuleSuggestions();
			ResizeAndReplacePanels();
		}

		private void llExportAllResults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Passes null for the rule, while the visible-results export passes currentRule.
				SickLeaveEngine.ExportResultsToExcel(this.employeeSickLeaveResults, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error was encountered while attempting to export your sick leave results to excel\r\nMore Information:\r\n" + ex.Message,
					"Export Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void llUpdateAllRuleSuggestions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// remind everyone or update everyone depending on the link label text
			if (this.llUpdateAllRuleSuggestions.Text == "Update All")
			{
				// update everyone on the page to update any previously remind people to update
				foreach (var item in cachedEligibilityControls[currentRule][SickLeaveRuleEligibilityStatus.Eligible.ToString()])
					((EligibleEmployeeControl)item).SetToUpdate();   // need to cast to EligibleEmployeeControl...though this won't fail since we are binding to..["Eligible"]

				this.llUpdateAllRuleSuggestions.Text = "Remind All";
			}
			else
			{
				// remind everyone on the page to update
				foreach (var item in cachedEligibilityControls[currentRule][SickLeaveRuleEligibilityStatus.Eligible.ToString()])
					((EligibleEmployeeControl)item).SetToRemind();   // need to cast to EligibleEmployeeControl...though this won't fail since we are binding to..["Eligible"]

				this.llUpdateAllRuleSuggestions.Text = "Update All";
			}
		}

		private void llExportVisibleResults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				SickLeaveEngine.ExportResultsToExcel(this.employeeSickLeaveResults, this.currentRule);
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error was encountered while attempting to export your sick leave results to excel\r\nMore Information:\r\n" + ex.Message,
					"Export Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void flowReviewRuleSuggestions_Resize(object sender, EventArgs e)
		{
			flowReviewRuleSuggestions.SuspendLayout();

			foreach (Control item in this.flowReviewRuleSuggestions.Controls)
			{
				// resize it to fit the layout
				Task addBill = Task.Run(() =>
				{
					this.Invoke((MethodInvoker)(() =>
					{
						// Example: an 835 px panel gives 825 px items, or 809 px when the vertical
						// scroll bar shows. The width is set through Invoke because the controls
						// belong to the UI thread.
						item.Width = flowReviewRuleSuggestions.Width - 10 - (flowReviewRuleSuggestions.VerticalScroll.Visible ? 16 : 0);
					}));
					Task.WaitAll();
				});
			}

			flowReviewRuleSuggestions.ResumeLayout();
		}

		#region Searching Over Employees in the Current List Group Handling
		private void tbSearchBox_TextChanged(object sender, EventArgs e)
		{
			this.lblSearchEmployees.Visible = string.IsNullOrEmpty(this.tbSearchEmployees.Text);

			// Each keystroke restarts the 1200 ms countdown, so the search runs only once typing
			// pauses.
			this.timerSearchBox.Enabled = true;
			this.timerSearchBox.Stop();
			this.timerSearchBox.Start();
		}

		private void tbSearchBox_Click(object sender, EventArgs e)
		{
			this.lblSearchEmployees.Visible = false;
			this.tbSearchEmployees.Focus();
		}

		private void lblSearchEmployees_Click(object sender, EventArgs e)
		{
			this.lblSearchEmployees.Visible = false;
			this.tbSearchEmployees.Focus();
		}

		private void timerSearchBox_Tick(object sender, EventArgs e)
		{
			// The timer is stopped so it fires once per pause and not every 1200 ms.
			this.timerSearchBox.Stop();
			this.timerSearchBox.Enabled = false;

			// The filtered list can be shorter than the current page would need, so paging
			// restarts at page 1.
			this.currentPage = 1;
			this.FillAndShowReviewRuleSuggestions();
		}
		#endregion

		private void flowSummary_Resize(object sender, EventArgs e)
		{
			flowSummary.SuspendLayout();

			foreach (Control item in this.flowSummary.Controls)
			{
				// resize it to fit the layout
				Task addBill = Task.Run(() =>
				{
					this.Invoke((MethodInvoker)(() =>
					{
						// Same width rule as the suggestion list: 10 px margin plus 16 px when the
						// vertical scroll bar shows.
						item.Width = flowSummary.Width - 10 - (flowSummary.VerticalScroll.Visible ? 16 : 0);
					}));
					Task.WaitAll();
				});
			}

			flowSummary.ResumeLayout();
		}

		private void flowReviewRuleSuggestions_Paint(object sender, PaintEventArgs e)
		{

		}

		private void flowReviewRuleSuggestions_Scroll(object sender, ScrollEventArgs e)
		{
			currentScrollPosition = flowReviewRuleSuggestions.VerticalScroll.Value;
		}

		private void SickLeaveResolutionForm_MouseEnter(object sender, EventArgs e)
		{
			this.ActiveControl = null; // this makes it so a lucky control doesnt ALWAYS have the mouse in it so that when it enters again
									   // it can set the focus and potentially scroll

			if (flowReviewRuleSuggestions.VerticalScroll.Visible)
			{
				// The saved position is clamped first, because assigning VerticalScroll.Value
				// outside Minimum..Maximum throws ArgumentOutOfRangeException.
				currentScrollPosition = Math.Max(currentScrollPosition, flowReviewRuleSuggestions.VerticalScroll.Minimum);
				currentScrollPosition = Math.Min(currentScrollPosition, flowReviewRuleSuggestions.VerticalScroll.Maximum);
				flowReviewRuleSuggestions.VerticalScroll.Value = currentScrollPosition;
			}
		}

		private void flowReviewRuleSuggestions_MouseLeave(object sender, EventArgs e)
		{
			if (flowReviewRuleSuggestions.VerticalScroll.Visible)
				currentScrollPosition = flowReviewRuleSuggestions.VerticalScroll.Value;

			this.ActiveControl = null; // this makes it so a lucky control doesnt ALWAYS have the mouse in it so that when it enters again
									   // it can set the focus and potentially scroll
		}

		private void flowReviewRuleSuggestions_Enter(object sender, EventArgs e)
		{
			this.ActiveControl = null; // this makes it so a lucky control doesnt ALWAYS have the mouse in it so that when it enters again
									   // it can set the focus and potentially scroll
			
			// reset the scroll so it is in the same place it was when we left, since we still have the "this.ActiveControl = null  logic"
			if (flowReviewRuleSuggestions.VerticalScroll.Visible)
				flowReviewRuleSuggestions.VerticalScroll.Value = (currentScrollPosition > flowReviewRuleSuggestions.VerticalScroll.Maximum ||
					currentScrollPosition <= flowReviewRuleSuggestions.VerticalScroll.Minimum) ? flowReviewRuleSuggestions.VerticalScroll.Minimum : currentScrollPosition;
		}
		
	}
}
