/*
 * Shows the local tax mappings that need a decision, 20 at a time, and applies each mapping's
 * chosen resolution to the database. The caller must set mappings before Load runs. Load removes
 * perfect matches and builds a fixed pool of ResultControl rows. changePage then reuses those
 * rows, swapping a different slice of filteredMappings into them as pageIndex changes.
 * bApplyAndFinish_Click walks every mapping over a single SQL connection and logs the start, the
 * end or an error under one session id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;

using System.Data.SqlClient;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerRatesChanged.ResolutionWizard;

namespace Syvetix.PayrollInspector.Update
{
	public partial class CompareResults : UserControl
	{
		/// <summary>
		/// Load replaces this with a new list that holds only the mappings that are not perfect
		/// matches.
		/// </summary>
		public List<LocalTaxMapping> mappings;
		/// <summary>
		/// After Load this is the same list instance as mappings, and paging reads only from it.
		/// </summary>
		private List<LocalTaxMapping> filteredMappings;

		/// <summary>
		/// Zero-based page number, moved by one for each click on a page link.
		/// </summary>
		private int pageIndex;
		private int pageSize = 20;

		public CompareResults()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If mappings is still null when the control loads, the foreach below throws.
		/// </summary>
		private void CompareResults_Load(object sender, EventArgs e)
		{
			//We don't ever want to show results that were perfect matches.  They shouldn't have been returned, but we're
			//going to do it again here, just to make sure
			if (DesignMode)
				return;

			List<LocalTaxMapping> newMappingList = new List<LocalTaxMapping>();
			foreach (LocalTaxMapping mapping in mappings)
			{
				if (!mapping.TaxesArePerfectMatch)
					newMappingList.Add(mapping);
			}
			mappings = newMappingList;
			filteredMappings = newMappingList;

			//do not initialize LocaLTaxCompareControls - this has to be done BEFORE the UI is
			//actually shown, as the preferred rate types in the database defines how this control
			//is initialized

			//However, we *do* need to set which is used on this form!
			//and by used, I mean trigger the creation of each of these controls
			for (int i=0; i < filteredMappings.Count && i < pageSize; i++)
			{
				// The pool holds at most pageSize rows. For example, 45 mappings create 20
				// controls that every page reuses; 7 mappings create 7.
				ResultControl rc = new ResultControl();
				// The 19-pixel allowance matches flowLocals_Resize, so rows sized here and rows
				// resized later get the same width.
				rc.Width = flowLocals.Width - 19;
				flowLocals.Controls.Add(rc);
			}

			if (mappings.Count == 0)
			{
				labInstructions.Text = "Congratulations!  None of your local codes required any updates.  Press Finish to quit.";
				panEverything.Visible = false;
			}
			else
			{
				labInstructions.Text = "The Dynamics Payroll Inspector has found updates to the following local tax codes. " +
									"You may review the suggestions by clicking 'View Details'. Choose whether to update Dyamics for each suggestion and click 'Apply and Finish' when ready.";
			}

			lblpageLast.Text = "<< Last " + pageSize.ToString();
			lblpageNext.Text = "Next " + pageSize.ToString() + " >>";
			lblFilter.Visible = false;
			tbFilter.Visible = false;

			// A null sender leaves pageIndex at 0, so this fills the pool with the first page.
			changePage(null, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
		}

		private void bApplyAndFinish_Click(object sender, EventArgs e)
		{
			//we need a guid for this resolution
			String sessionId = Guid.NewGuid().ToString();

			try
			{
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, sessionId, EventInitiators.USER, "Applying All Checked Tax Rate Updates", null, EventReportVisibility.Hidden, null, null);

				Cursor = Cursors.WaitCursor;
				labCompleted.Text = "";
				bApplyChanges.Enabled = false;

				//For now, this method is non-cancellable
				int customersApplied = 0;

				// A single connection serves every mapping. If any HandleResolution throws, the
				// later mappings are skipped, control jumps to catch, and DialogResult is left
				// unset.
				using (SqlConnection sqlConn = new SqlConnection(TrackerVariables.sqlConnectionString))
				{
					sqlConn.Open();

					// This iterates every mapping, including pages the user never opened, so each
					// one is resolved with whatever resolutionMethod it already holds.
					foreach (LocalTaxMapping mapping in mappings)
					{
						mapping.HandleResolution(sqlConn, sessionId, resolutionParentForm.trackerRatesChanged.ID);
					}
				}
				
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, sessionId, EventInitiators.USER, "Done Applying Tax Rate Updates", customersApplied.ToString() + " were checked", EventReportVisibility.Hidden, null, null);

				labCompleted.Text = "All selected local codes have been updated successfully.  Click 'Finish' to quit.";
				bFinish.Enabled = true;
				labCompleted.ForeColor = Color.Black;

				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, null, EventInitiators.USER, "Finished Tax Update Resolution Wizard", null, EventReportVisibility.Visible, null, null);

				// Setting DialogResult on a form shown with ShowDialog closes that form.
				ParentForm.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				labCompleted.Text = "An error occurred while updating your local codes.";
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, sessionId, EventInitiators.USER, "Error Applying Tax Rate Updates", "An error occurred while updating your local codes", EventReportVisibility.Hidden, null, ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void linkAllDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// GetTempFileName creates an empty file; adding ".html" yields a second, new path, and
			// that second path is the one written and shown.
			String path = Path.GetTempFileName() + ".html";
			using (StreamWriter sw = new StreamWriter(path))
			{
				// Walks the whole mapping list, including pages the user never opened.
				foreach (LocalTaxMapping mapping in mappings)
				{
					sw.WriteLine(mapping.WebDifferences);
					sw.WriteLine("<br><br>");
				}

				sw.WriteLine(TrackerVariables.disclaimer);
			}
			TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, null, EventInitiators.USER, "Viewed Details on ALL Tax Change Suggestions", null, EventReportVisibility.Visible, null, null);

			WebUtils.ShowWebPopup(path, "Local Tax Update Details", true, false, "GSLDetails");
		}

		/// <summary>
		/// This returns null when the control is not hosted in a SinglePageRateUpdateResolveForm,
		/// and every logging call that reads trackerRatesChanged depends on it.
		/// </summary>
		private SinglePageRateUpdateResolveForm resolutionParentForm
		{
			get
			{
				return ParentForm as SinglePageRateUpdateResolveForm;
			}
		}

		private void flowLocals_Resize(object sender, EventArgs e)
		{
			//because we're a 'flowLayoutPanel', and autoscroll is on, when i scroll down
			//the panel's width isn't 667, it's 647.
			foreach (Object o in this.flowLocals.Controls)
			{
				// The cast relies on flowLocals containing only ResultControl children.
				ResultControl rc = o as ResultControl;
				rc.Width = this.flowLocals.Width - 19;
			}
		}

		/// <summary>
		/// Worked example: 45 mappings, page 2 gives fromIndex 40 and toIndex 60. Items 40 to 44
		/// fill controls 0 to 4, controls 5 to 19 are hidden, Next is hidden because 45 is not
		/// greater than 60, and the count shows "41 - 45".
		/// </summary>
		private void changePage(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (sender != null && sender == this.lblpageNext)
				this.pageIndex++;

			if (sender != null && sender == this.lblpageLast)
				this.pageIndex--;

			int fromIndex = pageIndex * pageSize;
			int toIndex = (pageIndex+1) * pageSize;

			int indexForText = fromIndex;
			int indexForControl = 0;

			for (int i = indexForText; i < filteredMappings.Count && i < toIndex; i++)
			{
				// The index never exceeds the pool size, because a page covers at most pageSize
				// items and the pool was built with min(count, pageSize) rows.
				ResultControl rc = this.flowLocals.Controls[indexForControl++] as ResultControl;
				rc.ReplaceMapping(filteredMappings[i]);
				rc.Visible = true;
			}

			if (indexForControl < pageSize)
			{
				for (int i = indexForControl; i < this.flowLocals.Controls.Count; i++)
				{
					this.flowLocals.Controls[i].Visible = false;
				}
			}

			// This counts pooled controls, including hidden ones, so the border follows the pool
			// size and not the number of visible rows.
			if (this.flowLocals.Controls.Count < 9)
			{
				this.flowLocals.BorderStyle = BorderStyle.None;
			}
			else
			{
				this.flowLocals.BorderStyle = BorderStyle.FixedSingle;
			}

			this.lblpageLast.Visible = (this.pageIndex > 0);
			this.lblpageNext.Visible = (this.filteredMappings.Count > toIndex);

			this.lblCount.Text = String.Format("{0} - {1}", fromIndex + 1, (fromIndex + indexForControl));

			// Paging can leave this true while Load has already hidden the panel when there are no
			// mappings, so the two settings agree only when the list is empty.
			this.panEverything.Visible = (this.filteredMappings.Count > 0);
		}
	}
}
