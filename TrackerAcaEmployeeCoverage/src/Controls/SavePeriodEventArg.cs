using System;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Controls
{
    /// <summary>
    /// A period edited and saved: the period as it was, and the one that replaces it.
    /// </summary>
    public class SavePeriodEventArg : EventArgs
    {
        public SavePeriodEventArg(AcaPeriod original, AcaPeriod newPeriod)
        {
            Original = original;
            New = newPeriod;
        }

        public AcaPeriod Original { get; }

        public AcaPeriod New { get; }
    }

    public class DeletePeriodEventArgs : EventArgs
    {
        public DeletePeriodEventArgs(AcaPeriod period)
        {
            Period = period;
        }

        public AcaPeriod Period { get; }
    }
}
