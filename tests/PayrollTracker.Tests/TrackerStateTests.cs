/*
 * Tests how a Tracker derives its readiness, alert state, enabled state and reports page from a
 * few settable properties. It does this through a minimal subclass in which only the report list
 * and the always-allow-results flag vary. The theories set TrackerState, ResolutionFormIsActive or
 * AlertCount directly and read the derived property back. The enable test walks one tracker
 * through a sequence of calls, so its assertions depend on call order. The reports test builds the
 * page and walks its control tree recursively with AllControls to count report rows and read their
 * link texts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

namespace PayrollTracker.Tests
{
    public class TrackerStateTests
    {
        /// <summary>
        /// Smallest concrete Tracker the tests can construct: every abstract member returns a fixed
        /// value and the alert check does nothing. Only Reports and AlwaysAllowResultsAccess vary,
        /// through the two public fields set in object initializers.
        /// </summary>
        private class TestTracker : Tracker
        {
            /// <summary>
            /// Returned as-is by Reports; the reports test later sets it to null to check that the
            /// page then has no rows.
            /// </summary>
            public List<TrackerReport> reports;
            public bool allowResults;
            public override int DisplayOrder => 1;
            public override TrackerRegistrationLevels SupportedRegistrationLevel => TrackerRegistrationLevels.AnyRegistration;
            public override string ID => "PayrollTrackerTestsTracker";
            public override int[] CRMProductID => new int[0];
            public override string Version => "1.0";
            protected override bool AlertTrackerFromCache => false;
            protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken) { }
            public override Form ResolveAlertsDialogForm => null;
            public override List<TrackerReport> Reports => reports;
            public override bool AlwaysAllowResultsAccess => allowResults;
        }

        /// <summary>
        /// Only the three settled states (OK, Alert, TrackerMustBeRerun) report ready; the busy,
        /// errored, disabled and waiting states all report not ready.
        /// </summary>
        [Theory]
        [InlineData(TrackerStates.OK, true)]
        [InlineData(TrackerStates.Alert, true)]
        [InlineData(TrackerStates.TrackerMustBeRerun, true)]
        [InlineData(TrackerStates.Thinking, false)]
        [InlineData(TrackerStates.Cancelling, false)]
        [InlineData(TrackerStates.Errored, false)]
        [InlineData(TrackerStates.Disabled, false)]
        [InlineData(TrackerStates.waitingToEnable, false)]
        public void A_check_starts_only_from_a_settled_state(TrackerStates state, bool ready)
        {
            var tracker = new TestTracker { TrackerState = state };
            Assert.Equal(ready, tracker.ReadyToSearchForAlerts);
        }

        [Fact]
        public void An_open_form_blocks_a_check()
        {
            // Alert alone is ready according to the theory above, so the false result here comes
            // from the open resolution form.
            var tracker = new TestTracker { TrackerState = TrackerStates.Alert, ResolutionFormIsActive = true };
            Assert.False(tracker.ReadyToSearchForAlerts);
        }

        /// <summary>
        /// The last row shows that zero alerts still give Alert when AlwaysAllowResultsAccess is
        /// true.
        /// </summary>
        [Theory]
        [InlineData(0, false, TrackerStates.OK)]
        [InlineData(3, false, TrackerStates.Alert)]
        [InlineData(0, true, TrackerStates.Alert)]
        public void Alerts_or_always_open_results_put_the_tracker_in_alert(int alertCount, bool alwaysAllowResults, TrackerStates expected)
        {
            var tracker = new TestTracker { AlertCount = alertCount, allowResults = alwaysAllowResults };
            Assert.Equal(expected, tracker.GetMyAlertState());
        }

        [Fact]
        public void Enabling_disabling_and_waiting_follow_the_trackers_state()
        {
            var tracker = new TestTracker();
            // A freshly constructed tracker counts as not enabled until EnableTracker is called.
            Assert.False(tracker.TrackerIsEnabled);

            tracker.EnableTracker();
            Assert.Equal(TrackerStates.OK, tracker.TrackerState);

            tracker.MarkTrackerAsWaitingToEnable();
            Assert.Equal(TrackerStates.waitingToEnable, tracker.TrackerState);
            Assert.False(tracker.TrackerIsEnabled);
            // Disabling from the waiting state goes straight to Disabled.
            tracker.DisableTracker();
            Assert.Equal(TrackerStates.Disabled, tracker.TrackerState);

            // a running inspection keeps its state
            tracker.TrackerState = TrackerStates.Thinking;
            // Unlike the earlier call from OK, marking as waiting while Thinking leaves the state
            // unchanged.
            tracker.MarkTrackerAsWaitingToEnable();
            Assert.Equal(TrackerStates.Thinking, tracker.TrackerState);
        }

        [Fact]
        public void The_reports_page_lists_one_row_per_report()
        {
            var tracker = new TestTracker
            {
                reports = new List<TrackerReport>
                {
                    new TrackerReport("Tax Rate Updates", "Codes with updates.", "select 1"),
                    new TrackerReport("Available Locals", "All local codes.", "select 2", "Sheet", "Sheet 2")
                }
            };
            // ReportsPage is read twice in this test, and each page is disposed after use.
            using (TrackerReportsPage page = tracker.ReportsPage)
            {
                List<TrackerReportControl> rows = AllControls(page).OfType<TrackerReportControl>().ToList();
                Assert.Equal(2, rows.Count);
                // Each row holds exactly one LinkLabel, whose text is the report's first
                // constructor argument, and rows keep the order of the list.
                Assert.Equal(new[] { "Tax Rate Updates", "Available Locals" }, rows.Select(r => AllControls(r).OfType<LinkLabel>().Single().Text));
            }

            // A null report list must produce an empty page rather than an exception.
            tracker.reports = null;
            using (TrackerReportsPage page = tracker.ReportsPage)
                Assert.Empty(AllControls(page).OfType<TrackerReportControl>());
        }

        /// <summary>
        /// Depth-first, pre-order walk of every control below parent, not including parent itself,
        /// so rows are found at any nesting depth.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}
