/*
 * Wraps the employee rows in an ObservableCollection and decides, through
 * ShouldBeCurrentlyVisible, whether each row passes the search text. Setting the search raises
 * PropertyChanged only for the search text itself; nothing in this class re-applies the filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using WPFControlsLibrary.Models;

namespace WPFControlsLibrary.ViewModels
{
    /// <summary>
    /// The employees of EmployeeAddressOverrideList and its search text. Every row stays in
    /// EmployeeAddresses (the host saves them all); the search only hides rows.
    /// </summary>
    public class EmployeeAddressOverrideListViewModel : ObservableObject
    {
        private string employeeAddressSearchValue = string.Empty;

        public EmployeeAddressOverrideListViewModel(List<EmployeeAddressOverrideWrapper> employeeAddresses)
        {
            // The constructor copies the list, so later changes to the caller's list don't reach
            // this collection.
            EmployeeAddresses = new ObservableCollection<EmployeeAddressOverrideWrapper>(employeeAddresses);
        }

        public ObservableCollection<EmployeeAddressOverrideWrapper> EmployeeAddresses { get; }

        public string EmployeeAddressSearchValue
        {
            get { return employeeAddressSearchValue; }
            set { SetProperty(ref employeeAddressSearchValue, value); }
        }

        public bool ShouldBeCurrentlyVisible(EmployeeAddressOverrideWrapper row)
        {
            // The match is a trimmed, case-insensitive substring test over six fields, and null
            // fields are skipped. A blank or null search shows every row. E.g. the search " main "
            // matches an override address of "12 Main St".
            var search = (EmployeeAddressSearchValue ?? string.Empty).Trim();
            if (search.Length == 0)
            {
                return true;
            }

            return new[] { row.EmployeeID, row.EmployeeAddress, row.OverrideAddressOne, row.OverrideAddressCity, row.OverrideAddressState, row.OverrideAddressZip }
                .Any(field => field != null && field.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
