using System.Linq;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using Syvetix.GSUtils;

namespace WPFControlsLibrary.Models
{
    /// <summary>
    /// One work location row of PackageLocationList with its stored jurisdictions. The review
    /// status comes from the location's geocode marker (Prefix): "! " missing jurisdiction or
    /// geocode error, "? " unsure match, "~ " address changed; a manually edited location counts
    /// as settled whatever its marker.
    /// </summary>
    public class PackageLocationWrapper : ObservableObject
    {
        internal const string OnService = "ONSERVICE";
        internal const string PendingRecommendationsStatus = "PENDINGRECOMMENDATIONS";
        internal const string Preparation = "PREPARATION";
        internal const string Recommendations = "RECOMMENDATIONS";

        // States that withhold state disability insurance.
        private static readonly string[] SdiStates = { "CA", "HI", "NJ", "NY", "RI", "PR" };

        private bool isSelected;

        public PackageLocationWrapper(GreatPlains.PackageLocation location, string state, string psd1, string psd2, bool isManualEdit)
        {
            Location = location;
            WorkStateJurisdiction = state;
            LocalWork1Jurisdiction = psd1;
            LocalWork2Jurisdiction = psd2;
            IsManualEdit = isManualEdit;
        }

        #region Properties

        public GreatPlains.PackageLocation Location { get; }

        public string WorkStateJurisdiction { get; }

        public string LocalWork1Jurisdiction { get; }

        public string LocalWork2Jurisdiction { get; }

        public bool IsManualEdit { get; }

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        private string Marker => IsManualEdit ? string.Empty : (Location.Prefix ?? string.Empty).Trim();

        public string VisibilityStatus
        {
            get
            {
                if (Marker.StartsWith("!"))
                {
                    return Preparation;
                }
                if (Marker.StartsWith("?"))
                {
                    return Recommendations;
                }
                if (Marker.StartsWith("~"))
                {
                    return PendingRecommendationsStatus;
                }
                return OnService;
            }
        }

        /// <summary>
        /// Same rule as the work-location alert count: a marker on a location not edited by hand.
        /// </summary>
        public bool IsAtRisk => Marker.Length > 0;

        public bool IsBeingPrepared => VisibilityStatus == Preparation;

        /// <summary>
        /// 1 while a changed address waits for a geocode, otherwise 0.
        /// </summary>
        public int PendingRecommendations => VisibilityStatus == PendingRecommendationsStatus ? 1 : 0;

        /// <summary>
        /// How many of the three jurisdictions are blank on an at-risk location.
        /// </summary>
        public int AtRiskJurisdictions => IsAtRisk
            ? new[] { WorkStateJurisdiction, LocalWork1Jurisdiction, LocalWork2Jurisdiction }.Count(string.IsNullOrWhiteSpace)
            : 0;

        public bool SDI => SdiStates.Contains((Location.State ?? string.Empty).Trim().ToUpperInvariant());

        public string RecommendationCode => Location.Prefix?.Trim();

        public string GenericResults => Location.PrefixStatus;

        public Visibility JurFinderControlVisibility => Visibility.Visible;

        #endregion Properties
    }
}
