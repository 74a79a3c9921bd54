/*
 * Keeps the work locations and derives which ones are shown from two tests applied together. The
 * filter combo's Tag is checked against each location's VisibilityStatus, and the trimmed search
 * text against six address fields. Changing the search or the filter raises notices for the
 * displayed list and for the Select All checkbox's visibility, which are recomputed on each read.
 * Select All writes IsSelected on every location, so ticking it while a filter is active also
 * unticks the hidden ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using WPFControlsLibrary.Models;

namespace WPFControlsLibrary.ViewModels
{
    /// <summary>
    /// Search, filter and selection state of PackageLocationList. A location is shown when it
    /// passes the filter combo and the search text; Select All ticks exactly the shown ones.
    /// </summary>
    public class PackageLocationListViewModel : ObservableObject
    {
        private string contactPackageLocationSearchValue = string.Empty;
        private object filterType;
        private bool isAllLocationsSelected;
        private bool showCurrentEmployeeLocations;

        public PackageLocationListViewModel(List<PackageLocationWrapper> locations)
        {
            CurrentLocation = new ObservableCollection<PackageLocationWrapper>(locations);
            // Clearing goes through the property setter, so the displayed list is refreshed as
            // well.
            ClearSearchCommand = new RelayCommand(() => ContactPackageLocationSearchValue = string.Empty);
        }

        #region Properties

        public ObservableCollection<PackageLocationWrapper> CurrentLocation { get; }

        /// <summary>
        /// Builds a new list on each read and nothing caches it, so callers always see the current
        /// filter and search.
        /// </summary>
        public List<PackageLocationWrapper> CurrentDisplayLocations => CurrentLocation.Where(ShouldBeCurrentlyVisible).ToList();

        /// <summary>
        /// Counts ticked rows among all locations, including ones the filter or search now hides.
        /// </summary>
        public List<PackageLocationWrapper> SelectedLocations => CurrentLocation.Where(l => l.IsSelected).ToList();

        public ICommand ClearSearchCommand { get; }

        public string ContactPackageLocationSearchValue
        {
            get { return contactPackageLocationSearchValue; }
            set
            {
                // SetProperty returns false for an unchanged value, so retyping the same text
                // raises no notice.
                if (SetProperty(ref contactPackageLocationSearchValue, value))
                {
                    OnVisibleLocationsChanged();
                }
            }
        }

        /// <summary>
        /// The filter combo's selected item; its Tag names the filter (SHOWALL when none).
        /// </summary>
        public object FilterType
        {
            get { return filterType; }
            set
            {
                if (SetProperty(ref filterType, value))
                {
                    OnVisibleLocationsChanged();
                }
            }
        }

        public bool ShouldShowAllCheckbox => CurrentLocation.Any(ShouldBeCurrentlyVisible);

        public bool IsAllLocationsSelected
        {
            get { return isAllLocationsSelected; }
            set
            {
                // The loop runs even when the value is unchanged. Ticking selects only the visible
                // rows and unticks hidden ones; unticking clears all of them. E.g. with 5
                // locations and 2 shown, setting true leaves exactly those 2 selected.
                SetProperty(ref isAllLocationsSelected, value);
                foreach (var location in CurrentLocation)
                {
                    location.IsSelected = value && ShouldBeCurrentlyVisible(location);
                }
            }
        }

        public bool ShowCurrentEmployeeLocations
        {
            get { return showCurrentEmployeeLocations; }
            set { SetProperty(ref showCurrentEmployeeLocations, value); }
        }

        private string FilterTag
        {
            get
            {
                if (FilterType == null)
                {
                    return "SHOWALL";
                }
                // The Tag is read by reflection, so any item with a Tag property works. An item
                // without one, or with a null or non-string Tag, falls back to SHOWALL.
                return TypeDescriptor.GetProperties(FilterType)["Tag"]?.GetValue(FilterType) as string ?? "SHOWALL";
            }
        }

        #endregion Properties

        public bool ShouldBeCurrentlyVisible(PackageLocationWrapper location)
        {
            return MatchesFilter(location.VisibilityStatus) && MatchesSearch(location.Location);
        }

        private bool MatchesFilter(string visibilityStatus)
        {
            switch (FilterTag)
            {
                case "SHOWALL":
                    return true;
                // The tag INSERVICE is spelled differently from the status ONSERVICE, so it needs
                // its own case.
                case "INSERVICE":
                    return visibilityStatus == PackageLocationWrapper.OnService;
                case "INSERVICEANDPREPARATION":
                    return visibilityStatus == PackageLocationWrapper.OnService || visibilityStatus == PackageLocationWrapper.Preparation;
                default:
                    // Any other tag must equal a status name exactly: e.g. RECOMMENDATIONS shows
                    // only locations with a "?" marker. A tag that matches no status shows
                    // nothing.
                    return visibilityStatus == FilterTag;
            }
        }

        private bool MatchesSearch(Syvetix.GSUtils.GreatPlains.PackageLocation location)
        {
            var search = (ContactPackageLocationSearchValue ?? string.Empty).Trim();
            if (search.Length == 0)
            {
                return true;
            }

            // Uses the same rule as the employee list: a case-insensitive substring test that
            // skips null fields.
            return new[] { location.LocationID, location.LocationName, location.StreetAddress1, location.City, location.State, location.ZipFive }
                .Any(field => field != null && field.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private void OnVisibleLocationsChanged()
        {
            // Only notices are raised here; the getters recompute on the next read.
            OnPropertyChanged(nameof(CurrentDisplayLocations));
            OnPropertyChanged(nameof(ShouldShowAllCheckbox));
        }
    }
}
