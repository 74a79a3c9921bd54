/*
 * Shows one resident and worksite jurisdiction pair as a row with a form link and a checkbox, and
 * keeps the checkbox in a stored setting keyed by that pair. The constructor reads the setting
 * while the initializing flag is set, so setting the box does not write it back. A later user
 * toggle saves "checked~UTC time", logs the change, clears checksums and marks the tracker as
 * waiting to enable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector;
using GSClientSecurityCommon.GeocodeSecureService;
using System.Data.SqlClient;
using GSClientSecurityCommon;
using System.Diagnostics;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    public partial class ReciprocityLine : UserControl
    {
        private string connectionString;
        /// <summary>
        /// Joins a fixed prefix with both jurisdictions, so each pair reads and writes its own
        /// stored value.
        /// </summary>
        private string _settingKey
        {
            get { return "RCPRCTY:" + _info.ResidentJurisdiction + ":" + _info.WorksiteJurisdiction; }
        }
        private Tracker myTracker;
        private bool initializing = false;
        private ReciprocityTableFriendly _info;

        public ReciprocityLine(ReciprocityTableFriendly info, string connectionString, Tracker myTracker)
        {
            // Setting Checked to true below raises CheckedChanged; this flag keeps that handler
            // from saving the value back.
            initializing = true;

            InitializeComponent();

            _info = info;
            this.myTracker = myTracker;

            lblResident.Text = _info.ResidentAbbreviation;
            lblWorksite.Text = _info.WorksiteAbbreviation;
            lbOpenForm.Text = "Form " + info.FormName;

            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                string valueString = Act32Utils.GetValueFromAct32Hash(_settingKey, cn);

                this.connectionString = connectionString;

                // A missing URL disables the link, so Process.Start is not reached with a null
                // path.
                if (info.FormUrl == null)
                {
                    lbOpenForm.Enabled = false;
                }

                ckEmployeesSigned.Checked = false;
                if (valueString != null)
                {
                    // The stored text is "True~time" or "False~time"; only the first field is
                    // read, and bool.Parse throws on any other text.
                    string[] v = valueString.Split('~');
                    if (v.Length > 0)
                    {
                        ckEmployeesSigned.Checked = bool.Parse(v[0]);
                    }
                }
            }

            initializing = false;
        }

        public override string ToString()
        {
            return "Reciprocity for Resident: " + lblResident.Text + " & Work: " + lblWorksite.Text + " is " + ckEmployeesSigned.Checked.ToString();
        }

        private void lbOpenForm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_info.FormUrl);
        }

        public bool StateReciprocityAgreementInPlay
        {
            get
            {
                return ckEmployeesSigned.Checked;
            }
        }

        private void cbEmployeesSigned_CheckedChanged(object sender, EventArgs e)
        {
            // Saving happens only after construction.
            if (!initializing)
            {
                using (SqlConnection cn = new SqlConnection(connectionString))
                {
                    cn.Open();
                    Act32Utils.SetValueForAct32Hash(_settingKey, string.Format("{0}~{1}", ckEmployeesSigned.Checked.ToString(), DateTime.UtcNow.ToString()), cn);

                    this.myTracker.MarkTrackerAsWaitingToEnable();
                }
            }

            // Parent is still null during construction, so the log can tell loading from a user
            // change.
            if(Parent == null)
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", myTracker.ID,
                        null, EventInitiators.System, "Tracker Settings Loaded from DB", ToString());
            else
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.Setup", myTracker.ID,
                        null, EventInitiators.System, "Tracker Settings Changed By user", ToString());

            // A change made in a placed control also clears stored checksums for this tracker.
            if (this.Parent != null)
            {
                Utils.ClearGSDPIChecksums(connectionString, myTracker.ID, true, true);
                myTracker.MarkTrackerAsWaitingToEnable();
            }
        }
    }
}
