/*
 * Exercises the location list's status filter, text search, their combination, change
 * notifications and select-all. Five locations differ only by geocode marker prefix, city, zip and
 * the manual flag, and Visible lists the IDs that pass ShouldBeCurrentlyVisible.
 */
using System.Collections.Generic;
using System.Linq;
using Syvetix.GSUtils;
using WPFControlsLibrary.Models;
using WPFControlsLibrary.ViewModels;
using Xunit;

namespace WPFControlsLibrary.Tests
{
    public class PackageLocationListViewModelTests
    {
        // The filter combo hands the view model its selected item, whose Tag names the filter.
        private class FilterItem
        {
            /// <summary>
            /// Only Tag is set, and the whole item is handed to the view model as FilterType.
            /// </summary>
            public object Tag { get; set; }
        }

        private static PackageLocationWrapper Location(string id, string name, string city, string zip, string prefix, bool manual = false)
        {
            var location = new GreatPlains.PackageLocation
            {
                LocationID = id, LocationName = name, StreetAddress1 = "1 Main St", City = city, State = "PA", ZipFive = zip, Prefix = prefix
            };
            // The manual flag goes last, and the other arguments are fixed for every location.
            return new PackageLocationWrapper(location, "US-PA", "", "", manual);
        }

        private static PackageLocationListViewModel ViewModel()
        {
            return new PackageLocationListViewModel(new List<PackageLocationWrapper>
            {
                Location("HQ", "Head Office", "Pittsburgh", "15222", null),
                Location("MISSING", "Warehouse", "Erie", "16501", "! "),
                Location("UNSURE", "Depot", "Altoona", "16601", "? "),
                Location("MOVED", "Store 7", "Reading", "19601", "~ "),
                Location("MANUAL", "Store 9", "Scranton", "18503", "! ", manual: true),
            });
        }

        private static string[] Visible(PackageLocationListViewModel vm)
        {
            // Keeps the list's order, so expected strings list IDs in construction order.
            return vm.CurrentLocation.Where(vm.ShouldBeCurrentlyVisible).Select(l => l.Location.LocationID).ToArray();
        }

        [Theory]
        [InlineData(null, "HQ,MISSING,UNSURE,MOVED,MANUAL")]
        [InlineData("SHOWALL", "HQ,MISSING,UNSURE,MOVED,MANUAL")]
        [InlineData("INSERVICE", "HQ,MANUAL")]
        [InlineData("INSERVICEANDPREPARATION", "HQ,MISSING,MANUAL")]
        [InlineData("PREPARATION", "MISSING")]
        [InlineData("RECOMMENDATIONS", "UNSURE")]
        [InlineData("PENDINGRECOMMENDATIONS", "MOVED")]
        [InlineData("HISTORICAL", "")]
        public void FilterComboShowsTheLocationsOfItsStatus(string tag, string expected)
        {
            var vm = ViewModel();
            // A null tag stands for no filter and shows every location.
            vm.FilterType = tag == null ? null : new FilterItem { Tag = tag };

            Assert.Equal(expected, string.Join(",", Visible(vm)));
            // The select-all box is shown only when at least one location is visible.
            Assert.Equal(expected.Length > 0, vm.ShouldShowAllCheckbox);
            // The displayed list must hold the same locations, in the same order, as the
            // visibility check.
            Assert.Equal(Visible(vm), vm.CurrentDisplayLocations.Select(l => l.Location.LocationID));
        }

        [Theory]
        [InlineData("", "HQ,MISSING,UNSURE,MOVED,MANUAL")]
        [InlineData("  store ", "MOVED,MANUAL")]
        [InlineData("ERIE", "MISSING")]
        [InlineData("1660", "UNSURE")]
        [InlineData("hq", "HQ")]
        [InlineData("Boston", "")]
        public void SearchMatchesIdNameAddressAndZipIgnoringCase(string search, string expected)
        {
            var vm = ViewModel();
            vm.ContactPackageLocationSearchValue = search;

            Assert.Equal(expected, string.Join(",", Visible(vm)));
        }

        [Fact]
        public void SearchAndFilterApplyTogetherAndClearSearchRestoresTheFilteredList()
        {
            var vm = ViewModel();
            vm.FilterType = new FilterItem { Tag = "INSERVICE" };
            vm.ContactPackageLocationSearchValue = "store";
            // Only MANUAL is both in service and named Store.
            Assert.Equal(new[] { "MANUAL" }, Visible(vm));

            // Clearing resets only the search text, so the INSERVICE filter still applies.
            vm.ClearSearchCommand.Execute(null);

            Assert.Equal("", vm.ContactPackageLocationSearchValue);
            Assert.Equal(new[] { "HQ", "MANUAL" }, Visible(vm));
        }

        [Fact]
        public void ChangingTheSearchNotifiesTheDisplayedListAndSelectAllBox()
        {
            var vm = ViewModel();
            var changed = new List<string>();
            // Records the name of every property the view model announces.
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            vm.ContactPackageLocationSearchValue = "Boston";

            Assert.Contains(nameof(vm.CurrentDisplayLocations), changed);
            Assert.Contains(nameof(vm.ShouldShowAllCheckbox), changed);
            Assert.False(vm.ShouldShowAllCheckbox);
        }

        [Fact]
        public void SelectAllTicksOnlyTheShownLocationsAndUntickingClearsEverySelection()
        {
            var vm = ViewModel();
            // HQ is ticked before the PREPARATION filter hides it. Select-all then leaves only
            // MISSING selected, so the earlier tick does not survive.
            vm.CurrentLocation.Single(l => l.Location.LocationID == "HQ").IsSelected = true;
            vm.FilterType = new FilterItem { Tag = "PREPARATION" };

            vm.IsAllLocationsSelected = true;

            // what the host geocodes
            Assert.Equal(new[] { "MISSING" }, vm.SelectedLocations.Select(d => d.Location.LocationID));

            // Unticking clears hidden locations' selections as well as shown ones.
            vm.IsAllLocationsSelected = false;

            Assert.Empty(vm.SelectedLocations);
        }
    }
}
