/*
 * Pairs a caption with a colour for each of five employee coverage-offer statuses, as shared
 * static values on the form class. A small nested holder type carries the two fields. The five
 * instances are built once, in a single field declaration: adequate offer, inadequate offer, no
 * offer, non-full-time self-insured coverage, and no offer requirement.
 */
using System.Drawing;
using System.Windows.Forms;
using Syvetix.TimeTools;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ACAMonthlyCoverageDetailsForm : Form
    {
        /// <summary>
        /// Holds one caption and its colour. The fields are public and mutable, so changing a
        /// shared instance below changes it for every user.
        /// </summary>
        protected class StatusLabel
        {
            public string LabelText;
            public Color LabelColor;
        }

        /// <summary>
        /// These are static, so every form instance reads the same five objects. They are created
        /// when the class is first initialised.
        /// </summary>
        private static StatusLabel FullyCovered = new StatusLabel()
        {
            LabelColor = Color.FromArgb(0x8DA53A),
            LabelText = "Currently receiving an adequate offer"
        },
                                   InadequateCoverage = new StatusLabel()
                                   {
                                       LabelColor = Color.FromArgb(0xFB7D00),
                                       LabelText = "Currently receiving an inadequate offer coverage"
                                   },
                                   NotCovered = new StatusLabel()
                                   {
                                       LabelColor = Color.FromArgb(0xD40000),
                                       LabelText = "Currently receiving no offer of coverage"
                                   },
                                   NonFullTimeSelfInsuredCoverage = new StatusLabel()
                                   {
                                       LabelColor = Color.Olive,
                                       LabelText = "Non FT Self-Insured Coverage"
                                   },
                                   NoOfferRequirement = new StatusLabel()
                                   {
                                       LabelColor = Color.Black,
                                       LabelText = "No Offer Requirement"
                                   };

    }
}
