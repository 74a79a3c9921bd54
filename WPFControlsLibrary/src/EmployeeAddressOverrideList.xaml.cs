/*
 * Shows a filtered, scrollable list of employee address override rows and raises OnSaveEvent when
 * the user saves. A CollectionViewSource resource asks the view model whether each row is visible.
 * Loading the control and typing in the search box both re-run that filter and scroll back to the
 * top.
 */
using Syvetix.Extensions;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WPFControlsLibrary.Models;
using WPFControlsLibrary.ViewModels;

namespace WPFControlsLibrary
{
    public partial class EmployeeAddressOverrideList : UserControl
    {
        public EmployeeAddressOverrideList()
        {
            InitializeComponent();
        }

        public Syvetix.PayrollInspector.IDpiDataSource IDpiDataSource { get; set; }

        /// <summary>
        /// Leaves e.Accepted at its default of true when the DataContext is not the list view model
        /// or the item is not a wrapper, so those items stay visible.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            var viewModel = DataContext as EmployeeAddressOverrideListViewModel;
            if (viewModel == null)
            {
                return;
            }

            var row = e.Item as EmployeeAddressOverrideWrapper;
            if (row == null)
            {
                return;
            }

            e.Accepted = viewModel.ShouldBeCurrentlyVisible(row);
        }

        private void searchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            RefreshList();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            ControlListScroller.ScrollToTop();
        }

        /// <summary>
        /// Refreshing the view runs CollectionViewSource_Filter again for every item.
        /// </summary>
        private void RefreshList()
        {
            ControlListScroller.ScrollToTop();

            var dataSource = FindResource("currentEmployeeAddressesViewSource") as CollectionViewSource;
            dataSource?.View?.Refresh();
        }

        private void root_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshList();
        }

        public event EventHandler OnSaveEvent;

        private void SaveAddressOverrides_Click(object sender, RoutedEventArgs e)
        {
            // The direct cast throws if the DataContext is another type or null.
            var vm = (EmployeeAddressOverrideListViewModel)DataContext;
            // An empty address list raises no save event.
            if (vm.EmployeeAddresses.ToList().Count == 0) return;
            
            OnSaveEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
