/*
 * Shows one Tracker as a card and lets the user start, cancel, configure and review its
 * inspections. The public constructor binds the card to its tracker, stores itself on the tracker
 * and subscribes to the tracker's state and progress events. Each state change rebuilds the whole
 * display through UpdateDisplayToMatchTracker, marshalled onto the UI thread. Clicks hand the
 * tracker's settings, reports or resolution control to the parent MainForm. Inspections run on
 * another thread under a token from a CancellationTokenSource that this widget owns. Widgets sort
 * by the tracker's DisplayOrder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Trackers;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// A card control for a single tracker. It implements IComparable so a list of widgets can be
    /// sorted into the trackers' display order.
    /// </summary>
    public class TrackerWidget : UserControl, IComparable<TrackerWidget>
    {
        /// <summary>
        /// Set once by the public constructor. Every display and click handler dereferences it, so
        /// only the parameterless constructor leaves it null.
        /// </summary>
        private Tracker tracker;
        /// <summary>
        /// Shared by every inspection started from this widget. It is replaced only after a
        /// cancellation has been requested, and it is disposed together with the control.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private Task thinkingBarGoes;
        private IContainer components = null;
        private Label labTitle;
        private Label labStatus;
        private Label labAlertCount;
        private Label labSubTitle;
        private Label labOtherStuff;
        private PictureBox pbxSettings;
        private Panel panelControls;
        private TransparentPictureBox transPicBox;
        private WidgetProgressBar pbThinking;
        private Label labProgress;
        private Label lblFixNow;
        private PictureBox pbxInspectNow;
        private PictureBox pbxReports;
        private PictureBox pbxCancelInspecting;

        /// <summary>
        /// State icons for the large shield picture, one image per display state. They are loaded
        /// from resources once and reused on every display update.
        /// </summary>
        private static class WidgetIconImages
        {
            public static Image Alert = Properties.Resources.YellowShield;
            public static Image OK = Properties.Resources.GreenShield;
            public static Image Error = Properties.Resources.ErrorShield;
            public static Image Thinking = Properties.Resources.BlueShield;
            public static Image Disabled = Properties.Resources.GrayShield;
        }

        /// <summary>
        /// Creates the token source before the child controls, so InspectNow and the cancel
        /// handlers can use it as soon as the control exists.
        /// </summary>
        private TrackerWidget()
        {
            cancellationTokenSource = new CancellationTokenSource();
            InitializeComponent();
        }

        public Tracker Tracker
        {
            get
            {
                return tracker;
            }
        }
        /// <summary>
        /// The tracker field must be assigned before the event subscriptions and the first display
        /// update, because both read it. The tracker also receives a reference back to this widget.
        /// </summary>
        public TrackerWidget(Tracker t) : this()
        {
            this.tracker = t;
            tracker.TrakerWidget = this;
            tracker.TrackerStateChanged += t_TrackerStateChanged;
            tracker.TrackerThinkingProgressUpdated += t_TrackerThinkingProgressUpdated;
            this.UpdateDisplayToMatchTracker();
        }

        /// <summary>
        /// Handles progress reports from the tracker. A negative value is logged and ignored,
        /// leaving the bar unchanged. A value above the maximum raises the maximum instead, so
        /// Value never exceeds Maximum: 120 of 100 becomes 120 of 120, a full bar. The update is
        /// always run through Invoke on the UI thread. DoEvents then lets pending paint messages
        /// run, so the bar and text redraw during long work.
        /// </summary>
        void t_TrackerThinkingProgressUpdated(object sender, Tracker.ProgressEventArgs pea)
        {
            if (pea.Value < 0)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "TrackerWidget", tracker.ID, null, EventInitiators.System,
                    "Was given a bad value for setting progress", "Was given value of " + pea.Value.ToString()
                    + " out of " + pea.Maximum.ToString() + " with progress text of " + pea.ProgressText,
                    EventReportVisibility.Debug, null, new Exception());
                return;
            }

            if (pea.Value > pea.Maximum)
            {
                pea.Maximum = pea.Value;
            }

            this.Invoke((MethodInvoker)delegate()
            {
                pbThinking.Maximum = pea.Maximum;
                pbThinking.Value = pea.Value;
                this.labProgress.Text = pea.ProgressText;
                Application.DoEvents();
            });
        }

        /// <summary>
        /// Redraws the card from the tracker's current state. It first resets colours, the icon,
        /// the buttons and the last-inspected text to the normal look. The switch then overrides
        /// only what differs for the display state. Callers must be on the UI thread;
        /// t_TrackerStateChanged takes care of that.
        /// </summary>
        private void UpdateDisplayToMatchTracker()
        {
            this.panelControls.BackColor = DPITheming.NormalWidgetBackground;
            this.labTitle.BackColor = DPITheming.WidgetTitleBackground;
            transPicBox.Image = WidgetIconImages.OK;
            pbxCancelInspecting.Visible = false;
            pbxSettings.Visible = true;
            pbxInspectNow.Visible = pbxReports.Visible = tracker.TrackerIsEnabled;
            this.labStatus.Text = "Most Recent";
            DateTime lastInspectedDate;
            // A default DateTime (DateTime.MinValue) in LastInspected means no inspection has been
            // recorded yet.
            if (tracker.AppSettings.LastInspected != new DateTime())
            {
                lastInspectedDate = tracker.AppSettings.LastInspected;
                this.labOtherStuff.Text = string.Format("{0} at {1}", lastInspectedDate.ToShortDateString(), lastInspectedDate.ToShortTimeString());
            }
            else
            {
                this.labOtherStuff.Text = "This tracker has not been inspected yet.";
            }
            this.labOtherStuff.Visible = this.labStatus.Visible = tracker.TrackerIsEnabled;

            // The displayed state can differ from the tracker's own state. When the tracker is not
            // Disabled, FatalError or Thinking, and the company settings hold a different last
            // known state that is not Thinking, that stored state is shown instead. For example, a
            // tracker in Normal whose last known state is Alert gets the Alert title, icon and
            // count.
            TrackerStates displayTrackerState = this.tracker.TrackerState;
            if (displayTrackerState != TrackerStates.Disabled
                    && displayTrackerState != TrackerStates.FatalError
                    && displayTrackerState != TrackerStates.Thinking
                    && this.tracker.AppSettings.CompanySettings != null
                    && tracker.AppSettings.CompanySettings.LastKnownTrackerState != tracker.TrackerState
                    && tracker.AppSettings.CompanySettings.LastKnownTrackerState != TrackerStates.Thinking)
            {
                displayTrackerState = tracker.AppSettings.CompanySettings.LastKnownTrackerState;
            }

            this.labSubTitle.Text = LiteralFactory.ConvertLiteralFormulaToTextWithVariableSubstitution(this.tracker,
                this.tracker.GetLiteralForStatus(displayTrackerState).SubTitle);
            this.labTitle.Text = LiteralFactory.ConvertLiteralFormulaToTextWithVariableSubstitution(this.tracker,
                this.tracker.GetLiteralForStatus(displayTrackerState).Title);

            // The large count appears only when Alert is displayed and there is something to open,
            // either a positive count or AlwaysAllowResultsAccess.
            labAlertCount.Visible = (displayTrackerState == TrackerStates.Alert) && (this.tracker.AlertCount > 0 || this.tracker.AlwaysAllowResultsAccess);
            switch (displayTrackerState)
            {
                case TrackerStates.Disabled:
                    this.panelControls.BackColor = DPITheming.DisabledWidgetBackground;
                    this.labTitle.BackColor = DPITheming.DisabledWidgetTitleBackground;
                    transPicBox.Image = WidgetIconImages.Disabled;
                    labProgress.Visible = pbThinking.Visible = false;
                    this.labStatus.Text = "";
                    Cursor = Cursors.Default;
                    break;
                case TrackerStates.Thinking:
                    this.panelControls.BackColor = DPITheming.ThinkingWidgetBackground;
                    transPicBox.Image = WidgetIconImages.Thinking;
                    pbxSettings.Visible = false;
                    pbxInspectNow.Visible = false;
                    pbxReports.Visible = false;
                    pbxCancelInspecting.Visible = true;
                    // The bar restarts at zero only when it was hidden. A repeated Thinking update
                    // during one inspection therefore keeps the progress already shown.
                    if (!pbThinking.Visible) { pbThinking.Value = 0; }
                    Cursor = Cursors.Default;
                    labProgress.Visible = pbThinking.Visible = true;
                    labOtherStuff.Visible = labStatus.Visible = false;
                    break;
                case TrackerStates.Alert:
                    // With no alerts and no guaranteed results access, the card shows the rerun
                    // message and writes Stale back to the tracker itself, not just to the
                    // display.
                    if (this.tracker.AlertCount > 0 || this.tracker.AlwaysAllowResultsAccess) { this.labAlertCount.Text = this.tracker.AlertCount.ToString("N0"); }
                    else { labSubTitle.Text = "This tracker must be run again to view updated results.";
                        this.tracker.TrackerState = TrackerStates.Stale;
                    }
                    transPicBox.Image = WidgetIconImages.Alert;
                    labProgress.Visible = pbThinking.Visible = false;
                    Cursor = Cursors.Default;
                    lblFixNow.BackColor = DPITheming.PurpleStandard;
                    break;
                case TrackerStates.Stale:
                    labSubTitle.Text = "This tracker must be run again to view updated results.";
                    transPicBox.Image = WidgetIconImages.Alert;
                    labProgress.Visible = pbThinking.Visible = false;
                    Cursor = Cursors.Default;
                    lblFixNow.BackColor = DPITheming.PurpleStandard;
                    break;
                case TrackerStates.FatalError:
                    transPicBox.Image = WidgetIconImages.Error;
                    this.panelControls.BackColor = DPITheming.ErroredWidgetBackground;
                    this.labSubTitle.Text = this.Tracker.ErrorPublicMessage;
                    this.labStatus.Text = "";
                    this.labOtherStuff.Text = "This tracker is non-functional.";
                    // When a public error message exists and is marked to persist, the inspect and
                    // reports buttons are hidden. Otherwise they keep the visibility set from
                    // TrackerIsEnabled above.
                    if (!string.IsNullOrEmpty(this.Tracker.ErrorPublicMessage) && this.Tracker.PersistPublicErrorMessage)
                    {
                        pbxInspectNow.Visible = false;
                        pbxReports.Visible = false;
                    }
                    labProgress.Visible = pbThinking.Visible = false;
                    Cursor = Cursors.Default;
                    break;
                case TrackerStates.Normal:
                    this.panelControls.BackColor = DPITheming.NormalWidgetBackground;
                    labProgress.Visible = pbThinking.Visible = false;
                    Cursor = Cursors.Default;
                    break;
                case TrackerStates.Cancelling:
                    this.panelControls.BackColor = DPITheming.NormalWidgetBackground;
                    transPicBox.Image = WidgetIconImages.Thinking;
                    pbxSettings.Visible = false;
                    pbxInspectNow.Visible = false;
                    pbxReports.Visible = false;
                    pbxReports.Visible = false;
                    labProgress.Visible = pbThinking.Visible = false;
                    labOtherStuff.Visible = labStatus.Visible = false;
                    labSubTitle.Text = "Cancelling current inspection...";
                    lblFixNow.Text = "Inspecting...";
                    Cursor = Cursors.Default;
                    break;
                default:
                    labProgress.Visible = pbThinking.Visible = false;
                    Cursor = Cursors.Default;
                    this.panelControls.BackColor = DPITheming.NormalWidgetBackground;
                    break;
            }
            // Repaints before the Fix Now label is set. This section tests tracker.TrackerState,
            // not displayTrackerState, so a substituted Alert display with a Normal tracker leaves
            // Fix Now hidden.
            Refresh();
            if (tracker.TrackerState == TrackerStates.Alert)
            {
                this.lblFixNow.Visible = true;
                this.lblFixNow.Text = tracker.FixNowText;
                this.lblFixNow.Cursor = Cursors.Hand;
            }
            else if(tracker.TrackerState == TrackerStates.Cancelling)
            {
                lblFixNow.Visible = true;
                lblFixNow.Text = "Cancelling...";
                lblFixNow.Cursor = this.Cursor;
            }
            else if (TrackerStates.Thinking == tracker.TrackerState)
            {
                lblFixNow.BackColor= DPITheming.ThinkingBlue;
                lblFixNow.Visible = true;
                lblFixNow.Text = "Inspecting...";
                lblFixNow.Cursor = this.Cursor;
            }
            else
                this.lblFixNow.Visible = false;
        }

        /// <summary>
        /// Tracker events can be raised off the UI thread. InvokeRequired routes those calls
        /// through Invoke, while calls already on the UI thread update the card directly.
        /// </summary>
        void t_TrackerStateChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    this.UpdateDisplayToMatchTracker();
                });
            }
            else
            {
                UpdateDisplayToMatchTracker();
            }
        }

        private void labTitle_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Acts only while the tracker is in Alert or FatalError. It assumes the parent form is a
        /// MainForm. A failed cast, a null parent or an error while building the resolution form is
        /// logged and not rethrown.
        /// </summary>
        private void bFixNow_Click(object sender, EventArgs e)
        {
            if (!(this.tracker.TrackerState == TrackerStates.Alert || this.tracker.TrackerState == TrackerStates.FatalError)) { return; }
            try
            {
                ((MainForm)this.ParentForm).ShowWidgetResolution(this, this.tracker.ResolveAlertsDialogForm);
            }
            catch(Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "TrackerWidget", Tracker.ID, null, EventInitiators.User
                    , "Error getting resolution control from widget and asking applicaiton to show", Tracker.ToString(), EventReportVisibility.Default, null, ex);

            }
        }
        /// <summary>
        /// A double-click on the title behaves like the Fix Now label. Null sender and arguments
        /// are fine because bFixNow_Click reads neither.
        /// </summary>
        private void labTitle_DoubleClick(object sender, EventArgs e)
        {
            bFixNow_Click(null, null);
        }

        #region Layout/DrawingCode
        private void labOtherStuff_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marks the tracker's setup form as active before asking MainForm to show it. The flag
        /// stays set even if showing then fails and is logged.
        /// </summary>
        private void pbxSettings_Click(object sender, EventArgs e)
        {
            try
            {
                this.tracker.SetupFormIsActive = true;
                ((MainForm)((TrackerWidget)this).ParentForm).ShowWidgetSettings(this, this.tracker.SetupControl);
            }
            catch(Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "TrackerWidget", Tracker.ID, null, EventInitiators.User, "Error getting setup control from widget and asking applicaiton to show", Tracker.ToString(), EventReportVisibility.Default, null, ex);
            }
        }

        private void pbxSettings_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttToolTip = new ToolTip();
            ttToolTip.SetToolTip(sender as PictureBox, "Settings") ;
        }

        #endregion

        /// <summary>
        /// Orders by the tracker's DisplayOrder, lower first. For example, 2 against 5 gives -1, 5
        /// against 2 gives 1, and equal orders give 0. The argument must not be null.
        /// </summary>
        public int CompareTo(TrackerWidget obj)
        {
            int retVal = -1;

            if (tracker.DisplayOrder < obj.tracker.DisplayOrder)
            {
                retVal = -1;
            }
            else if (tracker.DisplayOrder > obj.tracker.DisplayOrder)
            {
                retVal = 1;
            }
            else if (tracker.DisplayOrder == obj.tracker.DisplayOrder)
            {
                retVal = 0;
            }

            return retVal;
        }

        private void pbxInspectNow_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttToolTip = new ToolTip();
            ttToolTip.SetToolTip(sender as PictureBox, "Inspect Now");
        }

        private void pbxInspectNow_Click(object sender, EventArgs e)
        {
            InspectNow();
        }

        /// <summary>
        /// Initiates inspection on a different thread asynchronously.
        /// </summary>
        public void InspectNow()
        {
            try
            {
                // Reuses the current token source unless it was cancelled. This ensures the thread
                // started next never receives an already-cancelled token.
                RequestNewCancellationTokenSource();
                tracker.CheckForAlertsOnNewThread(cancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "TrackerWidget", Tracker.ID, null, EventInitiators.User, "Error getting setup control from widget and asking applicaiton to show", Tracker.ToString(), EventReportVisibility.Default, null, ex);
            }
        }

        /// <summary>
        /// Only a cancelled source is disposed and replaced, because a CancellationTokenSource
        /// cannot be reset once cancelled. An uncancelled source carries over to the next
        /// inspection.
        /// </summary>
        private void RequestNewCancellationTokenSource()
        {
            if (cancellationTokenSource.IsCancellationRequested)
            {
                cancellationTokenSource.Dispose();
                cancellationTokenSource = new CancellationTokenSource();
            }
        }

        private void pbxReports_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the settings handler, this sets the tracker's flag before MainForm shows
                // the reports page.
                this.tracker.ReportsFormIsActive = true;
                ((MainForm)((TrackerWidget)this).ParentForm).ShowWidgetReports(this, this.tracker.ReportsPage);
            }
            catch(Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "TrackerWidget", Tracker.ID, null, EventInitiators.User, "Error getting report control from widget and asking applicaiton to show", Tracker.ToString(), EventReportVisibility.Default, null, ex);
            }
        }

        private void pbxReports_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttToolTip = new ToolTip();
            ttToolTip.SetToolTip(sender as PictureBox, "Reports");
        }

        /// <summary>
        /// Asks for confirmation first. Cancellation is requested only if the tracker is still
        /// Thinking when the dialog closes, since the inspection may have finished while the box
        /// was open.
        /// </summary>
        private void pbxCancelInspecting_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Are you sure you want to cancel " + labTitle.Text + " inspecting?\r\nYou will be returned to previous results, if available.",
                "Cancel " + labTitle.Text + " Inspecting", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if(tracker.TrackerState == TrackerStates.Thinking)
                    cancellationTokenSource.Cancel();
            }
        }

        private void pbxCancelInspecting_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttToolTip = new ToolTip();
            ttToolTip.SetToolTip(sender as PictureBox, "Cancel Inspection");
        }

        /// <summary>
        /// Cancels without confirmation or a state check. The next InspectNow then replaces the
        /// cancelled source.
        /// </summary>
        public void RequestCancellation()
        {
            cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Besides the designer components, disposes the widget's token source when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if(cancellationTokenSource != null)
                {
                    cancellationTokenSource.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. Layout and initialisation are suspended for the
        /// whole setup and resumed at the end, so the controls are not laid out while their
        /// properties are still being set.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new Label();
            this.labStatus = new Label();
            this.labAlertCount = new Label();
            this.labSubTitle = new Label();
            this.labOtherStuff = new Label();
            this.pbxSettings = new PictureBox();
            this.panelControls = new Panel();
            this.pbxCancelInspecting = new PictureBox();
            this.pbxReports = new PictureBox();
            this.pbThinking = new WidgetProgressBar();
            this.pbxInspectNow = new PictureBox();
            this.labProgress = new Label();
            this.lblFixNow = new Label();
            this.transPicBox = new TransparentPictureBox();
            ((ISupportInitialize)(this.pbxSettings)).BeginInit();
            this.panelControls.SuspendLayout();
            ((ISupportInitialize)(this.pbxCancelInspecting)).BeginInit();
            ((ISupportInitialize)(this.pbxReports)).BeginInit();
            ((ISupportInitialize)(this.pbxInspectNow)).BeginInit();
            ((ISupportInitialize)(this.transPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = Color.FromArgb(103, 42, 122);
            this.labTitle.FlatStyle = FlatStyle.Flat;
            this.labTitle.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labTitle.ForeColor = Color.White;
            this.labTitle.ImageAlign = ContentAlignment.MiddleLeft;
            this.labTitle.Location = new Point(8, 11);
            this.labTitle.Margin = new Padding(4, 0, 4, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new Padding(56, 5, 7, 5);
            this.labTitle.Size = new Size(142, 42);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "label1";
            this.labTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labTitle.Click += new EventHandler(this.labTitle_Click);
            this.labTitle.DoubleClick += new EventHandler(this.labTitle_DoubleClick);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labStatus.Location = new Point(4, 140);
            this.labStatus.Margin = new Padding(4, 0, 4, 0);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new Size(86, 19);
            this.labStatus.TabIndex = 1;
            this.labStatus.Text = "Most Recent";
            this.labStatus.Visible = false;
            // 
            // labAlertCount
            // 
            this.labAlertCount.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labAlertCount.Location = new Point(-9, 44);
            this.labAlertCount.Margin = new Padding(4, 0, 4, 0);
            this.labAlertCount.Name = "labAlertCount";
            this.labAlertCount.Size = new Size(160, 59);
            this.labAlertCount.TabIndex = 2;
            this.labAlertCount.Text = "80,888";
            this.labAlertCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labSubTitle
            // 
            this.labSubTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labSubTitle.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labSubTitle.Location = new Point(143, 60);
            this.labSubTitle.Margin = new Padding(4, 0, 4, 0);
            this.labSubTitle.Name = "labSubTitle";
            this.labSubTitle.Size = new Size(780, 62);
            this.labSubTitle.TabIndex = 3;
            this.labSubTitle.Text = "label1";
            // 
            // labOtherStuff
            // 
            this.labOtherStuff.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labOtherStuff.Location = new Point(3, 142);
            this.labOtherStuff.Margin = new Padding(4, 0, 4, 0);
            this.labOtherStuff.Name = "labOtherStuff";
            this.labOtherStuff.Size = new Size(421, 39);
            this.labOtherStuff.TabIndex = 4;
            this.labOtherStuff.Text = "label1";
            this.labOtherStuff.TextAlign = ContentAlignment.BottomLeft;
            this.labOtherStuff.Visible = false;
            this.labOtherStuff.Click += new EventHandler(this.labOtherStuff_Click);
            // 
            // pbxSettings
            // 
            this.pbxSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxSettings.Cursor = Cursors.Hand;
            this.pbxSettings.Image = Properties.Resources.GearPurple2424;
            this.pbxSettings.Location = new Point(885, 6);
            this.pbxSettings.Margin = new Padding(4, 4, 4, 4);
            this.pbxSettings.Name = "pbxSettings";
            this.pbxSettings.Size = new Size(32, 30);
            this.pbxSettings.TabIndex = 7;
            this.pbxSettings.TabStop = false;
            this.pbxSettings.Click += new EventHandler(this.pbxSettings_Click);
            this.pbxSettings.MouseHover += new EventHandler(this.pbxSettings_MouseHover);
            // 
            // panelControls
            // 
            this.panelControls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControls.BackColor = SystemColors.ControlLight;
            this.panelControls.Controls.Add(this.pbxCancelInspecting);
            this.panelControls.Controls.Add(this.pbxReports);
            this.panelControls.Controls.Add(this.pbThinking);
            this.panelControls.Controls.Add(this.labStatus);
            this.panelControls.Controls.Add(this.pbxInspectNow);
            this.panelControls.Controls.Add(this.labProgress);
            this.panelControls.Controls.Add(this.labSubTitle);
            this.panelControls.Controls.Add(this.pbxSettings);
            this.panelControls.Controls.Add(this.labAlertCount);
            this.panelControls.Controls.Add(this.labOtherStuff);
            this.panelControls.Location = new Point(25, 11);
            this.panelControls.Margin = new Padding(4, 4, 4, 4);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new Size(923, 182);
            this.panelControls.TabIndex = 9;
            // 
            // pbxCancelInspecting
            // 
            this.pbxCancelInspecting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxCancelInspecting.Cursor = Cursors.Hand;
            this.pbxCancelInspecting.Image = Properties.Resources.DPIStopButton;
            this.pbxCancelInspecting.Location = new Point(885, 7);
            this.pbxCancelInspecting.Margin = new Padding(4, 4, 4, 4);
            this.pbxCancelInspecting.Name = "pbxCancelInspecting";
            this.pbxCancelInspecting.Size = new Size(32, 28);
            this.pbxCancelInspecting.TabIndex = 12;
            this.pbxCancelInspecting.TabStop = false;
            this.pbxCancelInspecting.Visible = false;
            this.pbxCancelInspecting.Click += new EventHandler(this.pbxCancelInspecting_Click);
            this.pbxCancelInspecting.MouseHover += new EventHandler(this.pbxCancelInspecting_MouseHover);
            // 
            // pbxReports
            // 
            this.pbxReports.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxReports.Cursor = Cursors.Hand;
            this.pbxReports.Image = Properties.Resources.ReportIcon;
            this.pbxReports.Location = new Point(852, 7);
            this.pbxReports.Margin = new Padding(4, 4, 4, 4);
            this.pbxReports.Name = "pbxReports";
            this.pbxReports.Size = new Size(32, 30);
            this.pbxReports.TabIndex = 11;
            this.pbxReports.TabStop = false;
            this.pbxReports.Click += new EventHandler(this.pbxReports_Click);
            this.pbxReports.MouseHover += new EventHandler(this.pbxReports_MouseHover);
            // 
            // pbThinking
            // 
            this.pbThinking.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbThinking.BackColor = SystemColors.ControlDark;
            this.pbThinking.ForeColor = Color.FromArgb(103, 42, 122);
            this.pbThinking.Location = new Point(75, 112);
            this.pbThinking.Margin = new Padding(4, 4, 4, 4);
            this.pbThinking.Name = "pbThinking";
            this.pbThinking.Size = new Size(627, 23);
            this.pbThinking.TabIndex = 8;
            this.pbThinking.Value = 50;
            // 
            // pbxInspectNow
            // 
            this.pbxInspectNow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbxInspectNow.Cursor = Cursors.Hand;
            this.pbxInspectNow.Image = Properties.Resources.DPI_Play_Button;
            this.pbxInspectNow.Location = new Point(815, 6);
            this.pbxInspectNow.Margin = new Padding(4, 4, 4, 4);
            this.pbxInspectNow.Name = "pbxInspectNow";
            this.pbxInspectNow.Size = new Size(32, 30);
            this.pbxInspectNow.TabIndex = 10;
            this.pbxInspectNow.TabStop = false;
            this.pbxInspectNow.Click += new EventHandler(this.pbxInspectNow_Click);
            this.pbxInspectNow.MouseHover += new EventHandler(this.pbxInspectNow_MouseHover);
            // 
            // labProgress
            // 
            this.labProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labProgress.ForeColor = Color.SteelBlue;
            this.labProgress.Location = new Point(75, 138);
            this.labProgress.Margin = new Padding(4, 0, 4, 0);
            this.labProgress.Name = "labProgress";
            this.labProgress.Size = new Size(720, 28);
            this.labProgress.TabIndex = 9;
            // 
            // lblFixNow
            // 
            this.lblFixNow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFixNow.BackColor = Color.FromArgb(103, 42, 122);
            this.lblFixNow.Cursor = Cursors.Hand;
            this.lblFixNow.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFixNow.ForeColor = Color.White;
            this.lblFixNow.Location = new Point(751, 151);
            this.lblFixNow.Margin = new Padding(4, 0, 4, 0);
            this.lblFixNow.Name = "lblFixNow";
            this.lblFixNow.Size = new Size(219, 55);
            this.lblFixNow.TabIndex = 12;
            this.lblFixNow.Tag = "Fix Now";
            this.lblFixNow.Text = "Fix Now";
            this.lblFixNow.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFixNow.Click += new EventHandler(this.bFixNow_Click);
            // 
            // transPicBox
            // 
            this.transPicBox.BackColor = Color.Silver;
            this.transPicBox.Image = Properties.Resources.BlueShield;
            this.transPicBox.Location = new Point(4, 2);
            this.transPicBox.Margin = new Padding(4, 4, 4, 4);
            this.transPicBox.Name = "transPicBox";
            this.transPicBox.Size = new Size(61, 57);
            this.transPicBox.TabIndex = 11;
            this.transPicBox.TabStop = false;
            // 
            // TrackerWidget
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblFixNow);
            this.Controls.Add(this.transPicBox);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.panelControls);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "TrackerWidget";
            this.Size = new Size(973, 208);
            ((ISupportInitialize)(this.pbxSettings)).EndInit();
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((ISupportInitialize)(this.pbxCancelInspecting)).EndInit();
            ((ISupportInitialize)(this.pbxReports)).EndInit();
            ((ISupportInitialize)(this.pbxInspectNow)).EndInit();
            ((ISupportInitialize)(this.transPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
