/*
 * Checks that the override list's search hides rows by employee ID, home address or override
 * fields, ignoring case and surrounding spaces. One row has no override and the other has one, so
 * each field is matched on its own.
 */
using System.Collections.Generic;
using System.Linq;
using WPFControlsLibrary.Models;
using WPFControlsLibrary.ViewModels;
using Xunit;

namespace WPFControlsLibrary.Tests
{
    public class EmployeeAddressOverrideListViewModelTests
    {
        private static EmployeeAddressOverrideListViewModel ViewModel()
        {
            return new EmployeeAddressOverrideListViewModel(new List<EmployeeAddressOverrideWrapper>
            {
                new EmployeeAddressOverrideWrapper("ADAMS001", "12 Oak St Erie PA 16501", null, null, null, null, false),
                new EmployeeAddressOverrideWrapper("BAKER002", "4 Elm Rd Reading PA 19601", "9 Pine Ave", "Altoona", "PA", "16601", true),
            });
        }

        [Theory]
        [InlineData("", "ADAMS001,BAKER002")]
        [InlineData("baker", "BAKER002")]
        [InlineData(" erie ", "ADAMS001")]
        [InlineData("altoona", "BAKER002")]
        [InlineData("165", "ADAMS001")]
        [InlineData("Boston", "")]
        public void SearchMatchesEmployeeHomeAndOverrideAddress(string search, string expected)
        {
            var vm = ViewModel();
            vm.EmployeeAddressSearchValue = search;

            // Visible IDs are joined in list order, and an empty string means no row passed
            // ShouldBeCurrentlyVisible. For example, "165" matches ADAMS001's 16501 but neither
            // 19601 nor 16601.
            Assert.Equal(expected, string.Join(",", vm.EmployeeAddresses.Where(vm.ShouldBeCurrentlyVisible).Select(r => r.EmployeeID)));
            // the search only hides rows: the host saves (and deletes overrides of) every row
            Assert.Equal(2, vm.EmployeeAddresses.Count);
        }
    }
}
