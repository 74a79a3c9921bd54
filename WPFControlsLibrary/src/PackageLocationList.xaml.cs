/*
 * Code-behind for a list of package locations. Text search, filter changes and load all rerun the
 * view-model filter over the currentLocationViewSource collection view, scrolling back to the top
 * first. Jurisdiction edits from child controls are written through IDpiDataSource under a
 * prefixed location key, and OnRefreshLocationsEvent then lets the host reload. Geocoding of the
 * current selection is handed to OnGeocodeSelectedEvents subscribers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Syvetix.PayrollInspector;
using WPFControlsLibrary.ViewModels;

namespace WPFControlsLibrary
{
    /// <summary>
    /// Interaction logic for PackageLocationList.xaml
    /// </summary>
    public partial class PackageLocationList
    {
        /// <summary>
        /// Data store for jurisdiction saves; it must be assigned before any jurisdiction handler
        /// below runs, since they call it without a null check.
        /// </summary>
        public Syvetix.PayrollInspector.IDpiDataSource IDpiDataSource { get; set; }

        public event EventHandler OnGeocodeSelectedEvents;
        public event EventHandler OnRefreshLocationsEvent;

        public PackageLocationList()
        {
            InitializeComponent();
        }

        private void GeocodeSelectedLocations_Click(object sender, RoutedEventArgs e)
        {
            //check if there is no selectedlocations and do not initiate the GeocodeUI
            if (((PackageLocationListViewModel)DataContext).SelectedLocations.Count == 0)
                return;

            OnGeocodeSelectedEvents?.Invoke(this, EventArgs.Empty);

            //Uncheck the all checkbox
            AllCheckBox.IsChecked = false;
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            ControlListScroller.ScrollToTop();
        }

        private void RefreshList()
        {
            ControlListScroller.ScrollToTop();

            // Refresh makes the view run CollectionViewSource_Filter again for every item; if the
            // resource or its view is missing, nothing happens.
            var cvs = (this.FindResource("currentLocationViewSource") as CollectionViewSource);

            cvs?.View?.Refresh();
            
        }
        
        private void SelectedFilter_Changed(object sender, RoutedEventArgs e)
        {
            RefreshList();
        }

        private void searchLocationsBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            RefreshList();
        }

        private void WorkLocation_LocalWork1ChangedEvent(JurisdictionFinder sender, string newJurisdiction, string newJurisdictionDescription)
        {
            // The key is the prefix plus the sender's LocationID, e.g. "WORKLOCLOCALJUR1:" with ID
            // 42 gives "WORKLOCLOCALJUR1:42"; the two sibling handlers differ only in the prefix.
            IDpiDataSource.SaveJurisdiction(string.Concat("WORKLOCLOCALJUR1:", sender.LocationID), newJurisdiction, true);

            OnRefreshLocationsEvent?.Invoke(this, EventArgs.Empty);
        }

        private void WorkLocation_LocalWork2ChangedEvent(JurisdictionFinder sender, string newJurisdiction, string newJurisdictionDescription)
        {
            IDpiDataSource.SaveJurisdiction(string.Concat("WORKLOCLOCALJUR2:", sender.LocationID), newJurisdiction, true);

            OnRefreshLocationsEvent?.Invoke(this, EventArgs.Empty);
        }

        private void WorkLocation_WorkStateChangedEvent(JurisdictionFinder sender, string newJurisdiction, string newJurisdictionDescription)
        {
            IDpiDataSource.SaveJurisdiction(string.Concat("WORKLOCSTATEJUR1:", sender.LocationID), newJurisdiction, true);

            OnRefreshLocationsEvent?.Invoke(this, EventArgs.Empty);
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            // Without the expected view model the item's Accepted flag is left untouched, as it is
            // for items that are not PackageLocationWrapper.
            if (!(DataContext is PackageLocationListViewModel viewModel))
                return;

            var packageLocation = e.Item as Models.PackageLocationWrapper;

            if (packageLocation != null)
                e.Accepted = viewModel.ShouldBeCurrentlyVisible(packageLocation);
        }

        private void root_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshList();
        }
        
    }
}
