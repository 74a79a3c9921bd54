using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.Controls;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerRatesChanged.ResolutionWizard;

namespace Syvetix.PayrollInspector.Update
{
	public partial class ResultControl : GPFadeControl
	{
		/// <summary>
		/// Null until ReplaceMapping runs; the parameterless constructor leaves it unset, and every
		/// handler here dereferences it.
		/// </summary>
		private LocalTaxMapping mapping;

		private void ShowStatusAndHideResolutionOptions(String statusText)
		{
			labStatus.Text = statusText;
			labStatus.Visible = true;
			panResolutionOptions.Visible = false;
		}

		private void ShowResolutionOptionsAndHideStatus()
		{
			labStatus.Visible = false;
			panResolutionOptions.Visible = true;
			// Any other value unchecks all three, so no option appears chosen.
			switch(mapping.resolutionMethod)
			{
				case LocalTaxMapping.ResolutionMethod.IgnoreForever:
					rbIgnore.Checked = true;
					break;
				case LocalTaxMapping.ResolutionMethod.UpdateBoth:
					rbUpdate.Checked = true;
					break;
				case LocalTaxMapping.ResolutionMethod.RemindLater:
					rbRemindLater.Checked = true;
					break;
				default:
					rbIgnore.Checked = false;
					rbUpdate.Checked = false;
					rbRemindLater.Checked = false;
					break;

			}
		}

		public LocalTaxMapping Mapping { get { return mapping; } }

		public ResultControl(LocalTaxMapping mapping)
		{
			InitializeComponent();
			ReplaceMapping(mapping);
		}


		public ResultControl()
		{
			InitializeComponent();
		}

		private SinglePageRateUpdateResolveForm resolutionParentForm
		{
			get
			{
				return this.ParentForm as SinglePageRateUpdateResolveForm;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		private void llDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Resolve", resolutionParentForm.trackerRatesChanged.ID, null, EventInitiators.USER,
					"Viewed Details on Tax Change Suggestion", "GP Code: " + mapping.GPLocalTax?.ToString() + "; GS Code: " + mapping.GSLocalTax?.ToString(), EventReportVisibility.Visible, null, null);
				string output = System.IO.Path.GetTempFileName() + ".html";

				using (StreamWriter outputFile = new StreamWriter(output))
				{
					outputFile.WriteLine(mapping.WebDifferences);
					outputFile.WriteLine(TrackerVariables.disclaimer);
				}

				// If the popup reports failure, the file is opened with the shell's default
				// handler instead.
				if (!WebUtils.ShowWebPopup(output, "Local Tax Update Details", true, false, "GSLDetails"))
					System.Diagnostics.Process.Start(output);
			}
			catch (Exception exc)
			{
				Logger.WriteToLog(exc, "Error while displaying update details.");
				VisualUtils.ShowError("Error while displaying update details.  Please ensure that you have adequate permissions on this computer and try again.", "Error Displaying Details");
			}
		}

		public void OnMappingDetailsChanged(object sender, EventArgs e)
		{
			//there are other reasons than IRSType = 2 for us to not do a ratesChanged update.
			//In the case that the rate doesn't change because of a IRS 2 W11 exemption, we should NOT notify
			//the user that an update is possible
			if (mapping.IsResolvedInSomeWay)
			{
				ShowStatusAndHideResolutionOptions(mapping.FriendlyResolutionString);
			}
			else
			{
				ShowResolutionOptionsAndHideStatus();
			}
		}

		public void ReplaceMapping(LocalTaxMapping newMapping)
		{
			// Either local tax may be null; the name is built null-safely, and the check below
			// handles a missing side.
			this.mapping = newMapping;
			// This control is reused across pages, so buttons disabled for an earlier mapping are
			// enabled again; rbRemindLater is never disabled.
			this.rbIgnore.Enabled = this.rbUpdate.Enabled = true;

			//always set this
			lCodeName.Text = mapping.GPLocalTax?.LocalTaxCodeID.Trim() + " - ";

			if (mapping.GSLocalTax != null)
			{
				lCodeName.Text += mapping.GSLocalTax.ReadableLocalTaxName.Trim();
			}
			else
			{
				lCodeName.Text += mapping.GPLocalTax?.Description.Trim();
			}

			//now do things that depend on perfect matches
			if (mapping.GPLocalTax == null || mapping.GSLocalTax == null)
			{
				//if the local doesn't exist at ALL in Dynamics, then there is not usefulness in RTU, nor the possibility of
				//updates.  This is, most likely, either a new state or a locality change across the boundary at which taxes
				//are Dynamicsly administered.

				//Since the user doesn't know of this condition, in ideal cases, they will not have checked for updates at
				//exactly the right time.

				//Or maybe they have a "state" local and didn't see the code in the state file.

				rbIgnore.Checked = rbUpdate.Checked = false;
				rbIgnore.Enabled = rbUpdate.Enabled = false;
				ShowStatusAndHideResolutionOptions("Can't Update");

				// Unchecking never writes to the mapping, since updateMappingFromRb acts only on a
				// button that became checked.
				rbRemindLater.Checked = rbIgnore.Checked = rbUpdate.Checked = false;
			}
			else
			{
				// If this changes the check state, CheckedChanged runs updateMappingFromRb, which
				// stores UpdateBoth on the mapping as its default choice.
				rbUpdate.Checked = true;
			}

			// Runs last, so its status-or-options choice overrides the "Can't Update" status set
			// above.
			OnMappingDetailsChanged(this, new EventArgs());
		}

		private void updateMappingFromRb(Object sender, EventArgs e)
		{
			// Checking one radio button unchecks its siblings, and each raises CheckedChanged;
			// only the newly checked one stores a value, so a click writes once.
			if (sender.Equals(rbIgnore) && rbIgnore.Checked)
				mapping.resolutionMethod = LocalTaxMapping.ResolutionMethod.IgnoreForever;
			else if (sender.Equals(rbUpdate) && rbUpdate.Checked)
				mapping.resolutionMethod = LocalTaxMapping.ResolutionMethod.UpdateBoth;
			else if (sender.Equals(rbRemindLater) && rbRemindLater.Checked)
				mapping.resolutionMethod = LocalTaxMapping.ResolutionMethod.RemindLater;
		}
	}
}
