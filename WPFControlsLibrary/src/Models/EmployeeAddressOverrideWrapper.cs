/*
 * Holds one employee's ID and address as read-only values, plus four editable override address
 * fields and an override flag. Each editable property raises PropertyChanged through
 * ObservableObject.SetProperty when it is set to a new value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace WPFControlsLibrary.Models
{
    /// <summary>
    /// One employee row of EmployeeAddressOverrideList: the GP home address and the override
    /// that is geocoded instead while Override is set. The row edits these fields in place; the
    /// host stores them on save.
    /// </summary>
    public class EmployeeAddressOverrideWrapper : ObservableObject
    {
        private string overrideAddressOne;
        private string overrideAddressCity;
        private string overrideAddressState;
        private string overrideAddressZip;
        /// <summary>
        /// The @ prefix lets the C# keyword override serve as the field name.
        /// </summary>
        private bool @override;

        /// <summary>
        /// Writes the backing fields directly, so building the row raises no change notification;
        /// hasOverride seeds the Override flag.
        /// </summary>
        public EmployeeAddressOverrideWrapper(string employeeID, string employeeAddress, string overrideAddressOne,
            string overrideAddressCity, string overrideAddressState, string overrideAddressZip, bool hasOverride)
        {
            EmployeeID = employeeID;
            EmployeeAddress = employeeAddress;
            this.overrideAddressOne = overrideAddressOne;
            this.overrideAddressCity = overrideAddressCity;
            this.overrideAddressState = overrideAddressState;
            this.overrideAddressZip = overrideAddressZip;
            @override = hasOverride;
        }

        #region Properties

        /// <summary>
        /// EmployeeID and EmployeeAddress have no setter, so they can't change after construction.
        /// </summary>
        public string EmployeeID { get; }

        public string EmployeeAddress { get; }

        public string OverrideAddressOne
        {
            get { return overrideAddressOne; }
            // SetProperty compares the new value with the current one and notifies only on a real
            // change, so setting the same text again raises nothing.
            set { SetProperty(ref overrideAddressOne, value); }
        }

        public string OverrideAddressCity
        {
            get { return overrideAddressCity; }
            set { SetProperty(ref overrideAddressCity, value); }
        }

        public string OverrideAddressState
        {
            get { return overrideAddressState; }
            set { SetProperty(ref overrideAddressState, value); }
        }

        public string OverrideAddressZip
        {
            get { return overrideAddressZip; }
            set { SetProperty(ref overrideAddressZip, value); }
        }

        public bool Override
        {
            get { return @override; }
            set { SetProperty(ref @override, value); }
        }

        #endregion Properties
    }
}
