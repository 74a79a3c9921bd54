/*
 * Runs a background geocoding job for a list of work locations while a modal dialog shows
 * progress. On load, a thread-pool worker requests a batch ID, submits one work record per
 * location, marks the batch ready, then polls the batch status every two seconds. Each status is
 * marshalled to the UI thread to update the remaining-count label and the progress bar. When the
 * batch ends, results are fetched and placed into ResultsForLocations by location index and
 * DialogResult is set to OK; an exception sets it to Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using static Syvetix.GSUtils.GreatPlains;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector.Geocode
{
	//Supporting form for a progress bar animator when geocoding work locations (same as home locations)
	public partial class GeoWorkDialog : Form
	{
		/// <summary>
		/// Input set by the list constructor; its order defines the indexes used to match results
		/// back.
		/// </summary>
		public List<PackageLocation> locations;
		/// <summary>
		/// Filled only after polling ends, with one slot per location; a slot stays null if no
		/// result carries its index.
		/// </summary>
		public GeocodeRecordResult2[] ResultsForLocations;
		public int GeocodeBatchID;

		//-------------------------------------------------------------------------------------------------------
		public GeoWorkDialog()
		{
			InitializeComponent();
			return;
		}

		//-------------------------------------------------------------------------------------------------------
		public GeoWorkDialog(List<PackageLocation> locations)
		: this()
		{
			this.locations = locations;
			label1.Text = "Payroll Inspector is attempting to Geocode your " + locations.Count.ToString() + " work location addresses into valid taxing jurisdictions.";
			return;
		}

		//-------------------------------------------------------------------------------------------------------
		private void WorkGeocodeDialog_Load(object sender, EventArgs e)
		{
			// Starting at zero lets the first status set the bar's scale through the Math.Max
			// below.
			pbProgress.Maximum = 0;
			ThreadPool.QueueUserWorkItem(DoGeocoding);
			return;
		}

		//-------------------------------------------------------------------------------------------------------
		private void UpdateGUIWithGeocodingProgress(object o)
		{
			try
			{
				GeocodeStatus status = (GeocodeStatus)o;
				labTimeRemaining.Text = status.NumberOfYourRecordsLeft.ToString() + " records remaining to process";
				// The maximum only grows, so the bar keeps the largest backlog seen: with totals
				// of 50 then 20, Maximum stays 50 and Value becomes 30.
				pbProgress.Maximum = Math.Max(pbProgress.Maximum, (int)status.TotalNumberOfRecordsToProcessUntilYourBatchIsFinished);
				pbProgress.Value = pbProgress.Maximum - (int)status.TotalNumberOfRecordsToProcessUntilYourBatchIsFinished;
				Application.DoEvents();
			}
			catch (Exception err)
			{
				Logger.WriteToLog(err, "Error while updating work geocode dialog with work location geocoding results");
			}
			return;
		}

		//-------------------------------------------------------------------------------------------------------
		private void DoGeocoding(object o)
		{
			try
			{
				// Each dialog run gets a fresh batch ID that tags every record, the ready call,
				// the polls and the result fetch.
				GeocodeBatchID = Utils.GeoWs.RequestNewGeocodeBatchID2(MainForm.GeocoderKey, MainForm.Registration.ParentCompanyID, MainForm.Registration.ChildCompanyID, null, "Dynamics Payroll Inspector", "Dynamics Payroll Inspector", GeocodePriorityLevels.High, GeocodeServiceLevels.Standard);
				Logger.WriteToLog("Inserting work locations for Geocoding with Geocode batch #" + GeocodeBatchID.ToString());

				List<GeocodeWorkRecord> recs = new List<GeocodeWorkRecord>();
				// ForeignKey1 is set to the list index so results can be matched back to locations
				// regardless of return order.
				for (int i = 0; i < locations.Count; i++)
				{
					PackageLocation loc = locations[i];
					recs.Add(new GeocodeWorkRecord()
					{
						ForeignKey1 = i,
						ForeignKey2 = 0,
						GeocodeBatchID = GeocodeBatchID,
						GeocodeStatus = "Pending",
						HomeAddressOne = null,
						HomeCity = null,
						HomeState = null,
						HomeZip = null,
						HomeZipExtension = null,
						WorkAddressOne = loc.StreetAddress1,
						WorkCity = loc.City,
						WorkState = loc.State,
						WorkZip = loc.ZipFive,
						WorkZipExtension = loc.ZipExtension
					});
				}

				// Applies to the calls that follow, including the bulk record upload.
				Utils.GeoWs.InnerChannel.OperationTimeout = new TimeSpan(0, 5, 0);
				Utils.GeoWs.AddGeocodeWorkRecords(MainForm.GeocoderKey, recs.ToArray());
				Utils.GeoWs.MarkGeocodeBatchIDReadyForProcessing(MainForm.GeocoderKey, GeocodeBatchID, recs.Count);

				while (true)
				{
					GeocodeStatus s = Utils.GeoWs.RequestGeocodeStatus(MainForm.GeocoderKey, GeocodeBatchID);
					// Once the dialog is hidden (for example after Cancel), the worker stops
					// polling and leaves the results unset.
					if (!this.Visible) return;

					// Invoke runs the update on the UI thread and blocks until it finishes.
					this.Invoke(new WaitCallback(UpdateGUIWithGeocodingProgress), s);

					// Since && binds tighter than ||, the loop ends when the batch is Processed,
					// or when it is Errored with nothing left to process.
					if (s.Status == "Processed" || s.Status == "Errored" && s.TotalNumberOfRecordsToProcessUntilYourBatchIsFinished == 0) break;

					Thread.Sleep(2000);
				}

				//Fill the results in...
				GeocodeRecordResult2[] results = Utils.GeoWs.GetRecordResults2(MainForm.GeocoderKey, GeocodeBatchID);

				ResultsForLocations = new GeocodeRecordResult2[locations.Count];
				foreach (GeocodeRecordResult2 r in results)
				{
					// ForeignKey1 holds the list index given to each record when it was built, so
					// this puts every result at its location's position. Each returned index must
					// be below locations.Count.
					ResultsForLocations[r.ForeignKey1.Value] = r;
				}
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception err)
			{
				Logger.WriteToLog(err, "Error while doing work location Geocoding");
				this.DialogResult = DialogResult.Cancel;
			}
			return;
		}
		//-------------------------------------------------------------------------------------------------------
		private void bCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			return;
		}
	}
}
