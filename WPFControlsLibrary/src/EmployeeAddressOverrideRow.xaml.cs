/*
 * Holds one employee's address and an optional override address as dependency properties, so XAML
 * can bind each field and the override flag. There is no logic beyond the registrations and
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFControlsLibrary
{
    public partial class EmployeeAddressOverrideRow : UserControl
    {
        /// <summary>
        /// Each CLR wrapper here only forwards to GetValue/SetValue; WPF bindings call SetValue
        /// directly, so code added to a setter would not run for bound updates.
        /// </summary>
        public string EmployeeID
        {
            get { return (string)GetValue(EmployeeIDProperty); }
            set { SetValue(EmployeeIDProperty, value); }
        }
        /// <summary>
        /// The PropertyMetadata argument is the value GetValue returns until the property is set or
        /// bound.
        /// </summary>
        public static readonly DependencyProperty EmployeeIDProperty =
            DependencyProperty.Register(nameof(EmployeeID), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("EMP1"));

        public string EmployeeAddress
        {
            get { return (string)GetValue(EmployeeAddressProperty); }
            set { SetValue(EmployeeAddressProperty, value); }
        }
        public static readonly DependencyProperty EmployeeAddressProperty =
            DependencyProperty.Register(nameof(EmployeeAddress), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("123 Sample St. Exampleton, ST 00000"));

        /// <summary>
        /// The override address is split into line, city, state and zip fields, and each is bound
        /// separately.
        /// </summary>
        public string OverrideAddressOne
        {
            get { return (string)GetValue(OverrideAddressOneProperty); }
            set { SetValue(OverrideAddressOneProperty, value); }
        }
        public static readonly DependencyProperty OverrideAddressOneProperty =
            DependencyProperty.Register(nameof(OverrideAddressOne), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("456 Example Ave."));

        public string OverrideAddressCity
        {
            get { return (string)GetValue(OverrideAddressCityProperty); }
            set { SetValue(OverrideAddressCityProperty, value); }
        }
        public static readonly DependencyProperty OverrideAddressCityProperty =
            DependencyProperty.Register(nameof(OverrideAddressCity), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("Exampleton"));

        public string OverrideAddressState
        {
            get { return (string)GetValue(OverrideAddressStateProperty); }
            set { SetValue(OverrideAddressStateProperty, value); }
        }
        public static readonly DependencyProperty OverrideAddressStateProperty =
            DependencyProperty.Register(nameof(OverrideAddressState), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("ST"));

        public string OverrideAddressZip
        {
            get { return (string)GetValue(OverrideAddressZipProperty); }
            set { SetValue(OverrideAddressZipProperty, value); }
        }
        public static readonly DependencyProperty OverrideAddressZipProperty =
            DependencyProperty.Register(nameof(OverrideAddressZip), typeof(string), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata("00000"));

        public bool Override
        {
            get { return (bool)GetValue(OverrideProperty); }
            set { SetValue(OverrideProperty, value); }
        }
        /// <summary>
        /// Defaults to false until the property is set or bound.
        /// </summary>
        public static readonly DependencyProperty OverrideProperty =
            DependencyProperty.Register(nameof(Override), typeof(bool), typeof(EmployeeAddressOverrideRow),
                new PropertyMetadata(false));

        /// <summary>
        /// InitializeComponent loads the XAML that binds to these properties.
        /// </summary>
        public EmployeeAddressOverrideRow()
        {
            InitializeComponent();
        }
    }
}
