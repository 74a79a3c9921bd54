/*
 * A picker that turns a jurisdiction code into its name and back, and can list state or local
 * jurisdictions. Every instance shares one static list of jurisdictions, fetched once from
 * GeocodeService. Each instance sorts that list into a state dictionary and a local dictionary
 * keyed by trimmed code. Local entries are kept only for the current ParentJurisdiction and
 * LocalFilterType. The Find button fills a popup list from the dictionary chosen by
 * JurisdictionTypeToFind, and FilterText narrows it by prefix. Picking an item maps the name back
 * to a code, sets Jurisdiction and raises JurisdictionChanged.
 */
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using JetBrains.Annotations;

namespace WPFControlsLibrary
{
    /// <summary>
    /// Receives the new code and its name; Remove_Click passes empty strings for both.
    /// </summary>
    public delegate void JurisdictionChangedEventHandler(JurisdictionFinder sender, String jurisdictionCode, String jurisdictionDescription);

    public partial class JurisdictionFinder : UserControl, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Guards the one-time service fetch in the JurisdictionItems getter, so that concurrent
        /// first callers make only one call.
        /// </summary>
        private static readonly object JurisdictionsLockObject = new object();

        #endregion Constants

        #region fields

        /// <summary>
        /// Passed to GetAllJurisdictionsWithPSDCodes when the shared list is fetched.
        /// </summary>
        private const string WebKey = "YOUR_WEB_KEY";

        #endregion fields

        public enum JurisdictionTypes { State, Local }

        #region Dependency Properties

        public static readonly DependencyProperty ParentJurisdictionProperty = DependencyProperty.Register(
            nameof(ParentJurisdiction), typeof(string), typeof(JurisdictionFinder),
            new FrameworkPropertyMetadata("US", FrameworkPropertyMetadataOptions.None, OnParentJurisdictionChanged));

        public static readonly DependencyProperty JurisdictionProperty = DependencyProperty.Register(
            nameof(Jurisdiction), typeof(string), typeof(JurisdictionFinder));

        public enum LocalFilter { All, Municipal, School }
        public static readonly DependencyProperty LocalFilterTypeProperty = DependencyProperty.Register(
            nameof(LocalFilterType), typeof(LocalFilter), typeof(JurisdictionFinder),
            new FrameworkPropertyMetadata(LocalFilter.All, FrameworkPropertyMetadataOptions.None, OnLocalFilterTypeChanged));

        public static readonly DependencyProperty LocationIDProperty = DependencyProperty.Register(
            nameof(LocationID), typeof(string), typeof(JurisdictionFinder));

        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            nameof(Label), typeof(string), typeof(JurisdictionFinder));

        #endregion Dependency Properties

        #region jurisdiction services

        /// <summary>
        /// Static cache behind JurisdictionItems, shared by all instances; while it is null, the
        /// next getter call fetches it again.
        /// </summary>
        public static JurisdictionsWithPSDCode[] jurisdictionItems = null;

        /// <summary>
        /// Both dictionaries are replaced, not cleared, by a rebuild, and are keyed by the item's
        /// trimmed Jurisdiction code.
        /// </summary>
        public Dictionary<string, JurisdictionsWithPSDCode> hashStateJurisdictions = new Dictionary<string, JurisdictionsWithPSDCode>();

        public Dictionary<string, JurisdictionsWithPSDCode> hashLocalJurisdictions = new Dictionary<string, JurisdictionsWithPSDCode>();

        #endregion jurisdiction services

        /// <summary>
        /// The collections are created before InitializeComponent so they exist when the XAML is
        /// loaded.
        /// </summary>
        public JurisdictionFinder()
        {
            JurisdictionItemsView = new System.Collections.ObjectModel.ObservableCollection<string>();
            Errors = new List<string>();

            InitializeComponent();
        }

        #region Properties

        public string Jurisdiction
        {
            get { return (string)GetValue(JurisdictionProperty); }
            // The CLR setter runs only when this property is set from code; a binding writing
            // through SetValue skips the name lookup below.
            set
            {
                SetValue(JurisdictionProperty, value);

                // dont need to check if the get/set are the same, since this will rarely be called and always want to update the description
                if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(SelectedJurisdiction))
                {
                    // Returns early only when both the code and the shown name are already empty;
                    // anything else goes on to look up the name.
                    return;
                }

                Cursor = Cursors.Wait;
                InitializeFinderAndSetDescriptionIfNeeded();
                Cursor = null;

                OnPropertyChanged();
            }
        }

        public static JurisdictionsWithPSDCode[] JurisdictionItems
        {
            get
            {
                if (jurisdictionItems == null)
                {
                    // Double-checked lock: the second null test stops a thread that waited on the
                    // lock from fetching again.
                    lock (JurisdictionsLockObject)
                    {
                        if (jurisdictionItems == null)
                        {
                            using (var svc = new GeocodeService())
                            {
                                jurisdictionItems = svc.GetAllJurisdictionsWithPSDCodes(WebKey);
                            }
                        }
                    }
                }
                return jurisdictionItems;
            }
            set
            {
                jurisdictionItems = value;
            }
        }

        #region Old Middle Tier

        public Dictionary<string, JurisdictionsWithPSDCode> HashJurisdictionIDToDescription
        {
            get
            {
                // JurisdictionTypeToFind defaults to State, its first member, unless it is set, so
                // the state dictionary is used by default.
                if (JurisdictionTypeToFind == JurisdictionTypes.State)
                {
                    return hashStateJurisdictions;
                }
                else if (JurisdictionTypeToFind == JurisdictionTypes.Local)
                {
                    return hashLocalJurisdictions;
                }
                else
                {
                    return null;
                }
            }
        }

        public string ParentJurisdiction
        {
            get { return (string)GetValue(ParentJurisdictionProperty); }
            set
            {
                // SetValue with a changed value also runs OnParentJurisdictionChanged, which
                // clears the selection and refreshes. The forced reload below then rebuilds the
                // dictionaries once more.
                SetValue(ParentJurisdictionProperty, value);
                RetrieveJurisdictionsAndDescriptionsIfNeeded(true); // always force reload
                OnPropertyChanged();
            }
        }

        #endregion Old Middle Tier

        private bool isPopupOpen = false;
        public bool IsPopupOpen
        {
            get { return isPopupOpen; }
            set
            {
                isPopupOpen = value;
                OnPropertyChanged();
            }
        }

        private string filterText = String.Empty;
        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value;
                OnPropertyChanged();
                var jurisdictionSource = FindResource("jurisdictionItemsViewSource") as CollectionViewSource;
                // The View object stays the same when the filter text changes, so Refresh is
                // needed to run the filter again.
                jurisdictionSource?.View.Refresh();   // forces the filter to be re-applied (because the overall View will be the same)
            }
        }

        private string selectedJurisdiction = String.Empty;
        public string SelectedJurisdiction
        {
            get { return selectedJurisdiction; }
            set
            {
                // Null and unchanged values are ignored, so the popup closes only on a real
                // change.
                if (value != null && value != selectedJurisdiction)
                {
                    selectedJurisdiction = value;
                    OnPropertyChanged();
                    IsPopupOpen = false;
                }
            }
        }

        public LocalFilter LocalFilterType
        {
            get { return (LocalFilter)GetValue(LocalFilterTypeProperty); }
            set
            {
                SetValue(LocalFilterTypeProperty, value);
                OnPropertyChanged();
            }
        }

        public JurisdictionTypes JurisdictionTypeToFind { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<string> JurisdictionItemsView { get; set; }

        public List<string> Errors { get; set; }

        public string LocationID
        {
            get { return (string)GetValue(LocationIDProperty); }
            set { SetValue(LocationIDProperty, value); }
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
        #endregion Properties

        #region Events

        private JurisdictionChangedEventHandler jurisdictionChanged;

        public event JurisdictionChangedEventHandler JurisdictionChanged
        {
            add { jurisdictionChanged += value; }
            remove { jurisdictionChanged -= value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events

        #region Methods

        private void RetrieveJurisdictionsAndDescriptionsIfNeeded(Boolean forceUpdate = false)
        {
            // Skips the rebuild when it is not forced and the state dictionary has entries. If the
            // service returns no State items, every call rebuilds.
            if (forceUpdate == false
                    && hashStateJurisdictions.Count > 0)
            {
                return;
            }
            // In the designer no service call is made and the dictionaries stay as they are.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            hashStateJurisdictions = new Dictionary<string, JurisdictionsWithPSDCode>();
            hashLocalJurisdictions = new Dictionary<string, JurisdictionsWithPSDCode>();

            foreach (var jurisdictionItem in JurisdictionItems)
            {
                try
                {
                    var jurisdictionKey = jurisdictionItem.Jurisdiction.Trim();
                    // JurisdictionType is compared without regard to case against the enum name,
                    // so "state", "STATE" and "State" all match.
                    if (jurisdictionItem.JurisdictionType.ToUpper() == JurisdictionTypes.State.ToString().ToUpper())
                    {
                        hashStateJurisdictions.Add(jurisdictionKey, jurisdictionItem);
                    }
                    else if (jurisdictionItem.JurisdictionType.ToUpper() == JurisdictionTypes.Local.ToString().ToUpper())
                    {
                        // A local item is kept only when its ParentJurisdiction matches this
                        // control's, ignoring case. For example "us" matches the default "US", and
                        // a null on both sides matches as empty strings.
                        if ((jurisdictionItem.ParentJurisdiction ?? string.Empty).ToUpper()
                            == (ParentJurisdiction ?? string.Empty).ToUpper())
                        {
                            bool adjustJurisdiction = false;
                            // Names are split on "/": Municipal keeps names without a slash,
                            // School keeps names with one, and All keeps both.
                            if (LocalFilterType == LocalFilter.All)
                            {
                                adjustJurisdiction = true;
                            }
                            else if (LocalFilterType == LocalFilter.Municipal && jurisdictionItem.Name.Contains("/") == false)
                            {
                                adjustJurisdiction = true;
                            }
                            else if (LocalFilterType == LocalFilter.School && jurisdictionItem.Name.Contains("/"))
                            {
                                adjustJurisdiction = true;
                            }

                            if (adjustJurisdiction)
                            {
                                hashLocalJurisdictions.Add(jurisdictionKey, jurisdictionItem);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A duplicate code makes Add throw, and a null field throws too; either way
                    // the message is logged in Errors and the loop goes on. For duplicates the
                    // first item stays in the dictionary.
                    Errors.Add(ex.Message);
                }
            }
        }

        private void InitializeFinderAndSetDescriptionIfNeeded()
        {
            RetrieveJurisdictionsAndDescriptionsIfNeeded();

            // An empty code clears the shown name without any lookup.
            if (string.IsNullOrEmpty(Jurisdiction))
            {
                SelectedJurisdiction = string.Empty;
            }
            else if (HashJurisdictionIDToDescription.ContainsKey(Jurisdiction))
            {
                SelectedJurisdiction = HashJurisdictionIDToDescription[Jurisdiction].Name;
            }
            else
            {
                // sometimes backend client code sets a Jurisdiction before previous code has had a chance to update the
                // service codes (thus, the dictionary, which is only as live as initialized). In theory this can only happen
                // the first time a control is used, since those are all preloaded. But also, just handles it just in case
                // in a quick way that is seamless to the client.
                RetrieveJurisdictionsAndDescriptionsIfNeeded(true);
                if (HashJurisdictionIDToDescription.ContainsKey(Jurisdiction))
                {
                    SelectedJurisdiction = HashJurisdictionIDToDescription[Jurisdiction].Name;
                }
                else
                {
                    // Setting the code to null runs the Jurisdiction setter again. If a name is
                    // still shown, that call comes back here and clears it through the empty-code
                    // branch.
                    Jurisdiction = null;
                }
            }
        }

        // hard-resets this control
        private void Refresh()
        {
            // Clearing first empties the state dictionary, so the unforced retrieve below
            // rebuilds. It picks up the current ParentJurisdiction and LocalFilterType, and the
            // next Find fills the popup list again.
            ResetAvailableJurisdictions();
            RetrieveJurisdictionsAndDescriptionsIfNeeded();
        }

        private void ResetAvailableJurisdictions()
        {
            JurisdictionItemsView.Clear();
            hashStateJurisdictions.Clear();
            hashLocalJurisdictions.Clear();
        }

        private void BtnFind_OnClick(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;
            InitializeFinderAndSetDescriptionIfNeeded();
            Cursor = null;

            // The popup list is filled only when it is empty, so it keeps its contents until
            // Refresh clears it. Its first entry is always "[No Jurisdiction]", followed by the
            // names from the active dictionary.
            if (JurisdictionItemsView.Count <= 0)
            {
                JurisdictionItemsView.Add("[No Jurisdiction]");
                JurisdictionItemsView.AddRange(HashJurisdictionIDToDescription.Values.Select((jur) => jur.Name).ToList());
            }

            // Toggles the popup, so a second click closes it.
            IsPopupOpen = !IsPopupOpen;
        }

        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            // The shown name is cleared first, so the Jurisdiction setter sees both values empty
            // and returns without a lookup.
            SelectedJurisdiction = string.Empty;
            Jurisdiction = string.Empty;
            jurisdictionChanged?.Invoke(this, "", "");
        }

        private void JurisdictionItemsViewSource_OnFilter(object sender, FilterEventArgs e)
        {
            // Non-string items keep their default Accepted value. An empty FilterText matches
            // every name, because StartsWith of an empty string is true.
            if (e.Item is String)
            {
                var jurisdictionDescription = (String)e.Item;
                e.Accepted = jurisdictionDescription.StartsWith(FilterText, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Maps the shown name back to the first code whose Name is equal. A name with no
            // match, such as "[No Jurisdiction]", gives a default pair whose Key is null.
            var newJurisdictionCode = HashJurisdictionIDToDescription.FirstOrDefault(x => x.Value.Name.Equals(selectedJurisdiction)).Key;

            // Raises JurisdictionChanged only when the code actually changes.
            if (Jurisdiction != newJurisdictionCode)
            {
                Jurisdiction = newJurisdictionCode;
                jurisdictionChanged?.Invoke(this, Jurisdiction, SelectedJurisdiction);
            }
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // looks like when these change it acts as if setting Jurisdiction to blank / calling Refresh
        private static void OnParentJurisdictionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as JurisdictionFinder).Jurisdiction = string.Empty;
            (d as JurisdictionFinder).SelectedJurisdiction = string.Empty;
            (d as JurisdictionFinder)?.Refresh();
        }
        /// <summary>
        /// A new filter clears the local list and rebuilds it; the next Find then fills the popup
        /// list again.
        /// </summary>
        private static void OnLocalFilterTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as JurisdictionFinder)?.Refresh();
        }
        #endregion Methods
    }
}
