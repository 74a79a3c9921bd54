/*
 * Displays one work location's address together with three JurisdictionFinder children: a
 * work-state finder and two local finders. The jurisdiction dependency properties push their new
 * values into the matching child. The three public events forward subscriptions straight to the
 * children's JurisdictionChanged. Whenever the control loads or the state finder's jurisdiction
 * changes, RefreshUI strips the "US-" prefix and asks the geocode service which local taxing
 * jurisdictions exist for City, state and ZipCode. It then relabels the two local finders and
 * shows or hides them to match how many come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GSClientSecurityCommon.GeocodeSecureService;

namespace WPFControlsLibrary
{
    /// <summary>
    /// Interaction logic for WorkLocationControl.xaml
    /// </summary>
    public partial class WorkLocationControl
    {
        #region Dependency Properties
        /// <summary>
        /// The defaults below are what the control shows until a binding or setter supplies a
        /// value; LocationWID has no default, so it starts null.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(WorkLocationControl), new PropertyMetadata(false));
        public static readonly DependencyProperty LocationNameProperty = DependencyProperty.Register(nameof(LocationName), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("Default Company"));
        public static readonly DependencyProperty StreetAddressProperty = DependencyProperty.Register(nameof(StreetAddress), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("123 Park Dr."));
        public static readonly DependencyProperty CityProperty = DependencyProperty.Register(nameof(City), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("Anytown"));
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(nameof(State), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("FL"));
        public static readonly DependencyProperty ZipCodeProperty = DependencyProperty.Register(nameof(ZipCode), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("00000"));
        public static readonly DependencyProperty LocationWIDProperty = DependencyProperty.Register(nameof(LocationWID), typeof(string), typeof(WorkLocationControl));
        public static readonly DependencyProperty JurFinderWorkStateLabelProperty = DependencyProperty.Register(nameof(JurFinderWorkStateLabel), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("State Jurisdiction"));
        public static readonly DependencyProperty JurFinderLocalWork1LabelProperty = DependencyProperty.Register(nameof(JurFinderLocalWork1Label), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("Local EIT Taxing Jurisdiction"));
        public static readonly DependencyProperty JurFinderLocalWork2LabelProperty = DependencyProperty.Register(nameof(JurFinderLocalWork2Label), typeof(string), typeof(WorkLocationControl), new PropertyMetadata("LST Taxing Jurisdiction"));
        /// <summary>
        /// The four jurisdiction properties carry change callbacks that copy the new value into a
        /// child JurisdictionFinder; the other properties have no callback.
        /// </summary>
        public static readonly DependencyProperty WorkStateParentJurisdictionProperty = DependencyProperty.Register(nameof(WorkStateParentJurisdiction),typeof(string),typeof(WorkLocationControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnWorkStateParentJurisdictionChanged));
        public static readonly DependencyProperty WorkStateJurisdictionProperty = DependencyProperty.Register(nameof(WorkStateJurisdiction), typeof(string), typeof(WorkLocationControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnWorkStateJurisdictionChanged));
        public static readonly DependencyProperty LocalWork1JurisdictionProperty = DependencyProperty.Register(nameof(LocalWork1Jurisdiction), typeof(string), typeof(WorkLocationControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnLocalWork1JurisdictionChanged));
        public static readonly DependencyProperty LocalWork2JurisdictionProperty = DependencyProperty.Register("LocalWork2Jurisdiction", typeof(string), typeof(WorkLocationControl),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, OnLocalWork2JurisdictionChanged));
        #endregion

        #region ChangeEventHandlers

        /// <summary>
        /// Local copy of one service result, holding its name, parent jurisdiction and optional
        /// flag; RefreshUI reads only Name.
        /// </summary>
        private class TaxingJurisdiction 
        {
            public string Name;
            public string ParentJurisdiction;
            public bool Optional;

            public TaxingJurisdiction(string name, string parentJurisdiction, bool optional)
            {
                Name = name;
                ParentJurisdiction = parentJurisdiction;
                Optional = optional;
            }


        }
        /// <summary>
        /// Takes a bare state code such as "PA"; null, empty or whitespace hides both local finders
        /// without calling the service and leaves their labels unchanged.
        /// </summary>
        private void RefreshUI(string state)
        {
            if (!string.IsNullOrWhiteSpace(state))
            {
                // A new service instance is created for every refresh and disposed when the block
                // exits.
                using (var ws = new GeocodeService())
                {
                    // City and ZipCode come from this control's dependency properties, while the
                    // state comes from the argument rather than the State property.
                    var localJurs = ws.GetExpectedLocalTaxingJurisdictions(City, state, ZipCode);
                    var jurList = new List<TaxingJurisdiction>();
                    jurList.AddRange(localJurs.Select(jur => new TaxingJurisdiction(jur.Name, jur.ParentJurisdiction, jur.Optional)));

                    // Only the first two results are used. Two results A, B set both labels and
                    // show both finders; one result sets label 1, shows finder 1 and hides finder
                    // 2, whose label keeps its earlier text; zero results hide both.
                    if (jurList.Count > 0)
                    {
                        // Labels are overwritten with the service's names, replacing defaults such
                        // as "Local EIT Taxing Jurisdiction".
                        JurFinderLocalWork1Label = jurList[0].Name;
                    }

                    if (jurList.Count > 1)
                    {
                        JurFinderLocalWork2Label = jurList[1].Name;
                    }
                    
                    jurFinderWorkLocal1.Visibility = GetVisibility(jurList.Count > 0);
                    jurFinderWorkLocal2.Visibility = GetVisibility(jurList.Count > 1);                    
                }
            }
            else
            {
                jurFinderWorkLocal1.Visibility = jurFinderWorkLocal2.Visibility = GetVisibility(false);
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed, so a hidden finder still takes up its layout space and the
        /// row does not shift.
        /// </summary>
        private static Visibility GetVisibility(bool condition)
        {
            return condition ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Add and remove go straight to the child finder, so a handler is invoked with that finder
        /// as sender; this is how handlers with this signature, such as those in
        /// PackageLocationList, can read its LocationID. If the child is not yet assigned, nothing
        /// is subscribed.
        /// </summary>
        public event JurisdictionChangedEventHandler WorkStateChangedEvent
        {
            add
            {
                if (jurFinderWorkState1 != null)
                    jurFinderWorkState1.JurisdictionChanged += value;
            }
            remove
            {
                if (jurFinderWorkState1 != null)
                    jurFinderWorkState1.JurisdictionChanged -= value;
            }
        }

        /// <summary>
        /// Same forwarding as WorkStateChangedEvent, for the first local finder.
        /// </summary>
        public event JurisdictionChangedEventHandler LocalWork1ChangedEvent
        {
            add
            {
                if (jurFinderWorkLocal1 != null)
                    jurFinderWorkLocal1.JurisdictionChanged += value;
            }
            remove
            {
                if (jurFinderWorkLocal1 != null)
                    jurFinderWorkLocal1.JurisdictionChanged -= value;
            }
        }

        /// <summary>
        /// Same forwarding, for the second local finder.
        /// </summary>
        public event JurisdictionChangedEventHandler LocalWork2ChangedEvent
        {
            add
            {
                if (jurFinderWorkLocal2 != null)
                    jurFinderWorkLocal2.JurisdictionChanged += value;
            }
            remove
            {
                if (jurFinderWorkLocal2 != null)
                    jurFinderWorkLocal2.JurisdictionChanged -= value;
            }
        }
        
        #endregion

        #region Property Accessors
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public string LocationName
        {
            get => (string)GetValue(LocationNameProperty);
            set => SetValue(LocationNameProperty, value);
        }

        public string StreetAddress
        {
            get => (string)GetValue(StreetAddressProperty);
            set => SetValue(StreetAddressProperty, value);
        }

        public string City
        {
            get => (string)GetValue(CityProperty);
            set => SetValue(CityProperty, value);
        }

        public string State
        {
            get => (string)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        public string ZipCode
        {
            get => (string)GetValue(ZipCodeProperty);
            set => SetValue(ZipCodeProperty, value);
        }

        public string LocationWID
        {
            get => (string)GetValue(LocationWIDProperty);
            set => SetValue(LocationWIDProperty, value);
        }

        public string JurFinderWorkStateLabel
        {
            get => (string)GetValue(JurFinderWorkStateLabelProperty);
            set => SetValue(JurFinderWorkStateLabelProperty, value);
        }

        public string JurFinderLocalWork1Label
        {
            get => (string)GetValue(JurFinderLocalWork1LabelProperty);
            set => SetValue(JurFinderLocalWork1LabelProperty, value);
        }

        public string JurFinderLocalWork2Label
        {
            get => (string)GetValue(JurFinderLocalWork2LabelProperty);
            set => SetValue(JurFinderLocalWork2LabelProperty, value);
        }

        public string WorkStateParentJurisdiction
        {
            get => (string)GetValue(WorkStateParentJurisdictionProperty);
            set => SetValue(WorkStateParentJurisdictionProperty, value);
        }

        public string WorkStateJurisdiction
        {
            get => (string)GetValue(WorkStateJurisdictionProperty);
            set => SetValue(WorkStateJurisdictionProperty, value);
        }

        public string LocalWork1Jurisdiction
        {
            get => (string)GetValue(LocalWork1JurisdictionProperty);
            set => SetValue(LocalWork1JurisdictionProperty, value);
        }

        public string LocalWork2Jurisdiction
        {
            get => (string)GetValue(LocalWork2JurisdictionProperty);
            set => SetValue(LocalWork2JurisdictionProperty, value);
        }
        #endregion

        public WorkLocationControl()
        {
            InitializeComponent();
        }

        #region EventHandlers

        /// <summary>
        /// On load, the state finder's current jurisdiction, e.g. "US-FL", becomes "FL" before
        /// RefreshUI; a null jurisdiction passes null through ?. and hides both local finders.
        /// </summary>
        private void WorkLocationControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            RefreshUI(jurFinderWorkState1.Jurisdiction?.Replace("US-", string.Empty));            
        }

        /// <summary>
        /// Reads the jurisdiction from the sender finder rather than the newjurisdiction argument,
        /// strips "US-", and reruns RefreshUI so the local finders follow the chosen state.
        /// </summary>
        private void JurFinderWorkState1_OnJurisdictionChanged(JurisdictionFinder sender, string newjurisdiction, string newjurisdictiondescription)
        {
            RefreshUI(sender.Jurisdiction?.Replace("US-",""));
        }
        
        #endregion

        #region DependencyProperty Callbacks

        /// <summary>
        /// Static callback required by the dependency property system; d is the control whose
        /// property changed, and the null check skips the copy when the named child is not assigned
        /// yet.
        /// </summary>
        private static void OnWorkStateParentJurisdictionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WorkLocationControl control && control.jurFinderWorkState1 != null)
                control.jurFinderWorkState1.ParentJurisdiction = e.NewValue as string;
        }

        /// <summary>
        /// Copies the state jurisdiction into the state finder; a non-string new value becomes null
        /// through as.
        /// </summary>
        private static void OnWorkStateJurisdictionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WorkLocationControl control && control.jurFinderWorkState1 != null)
                control.jurFinderWorkState1.Jurisdiction = e.NewValue as string;
        }

        /// <summary>
        /// Same copy for the first local finder; the callback fires only when the value actually
        /// changes, so setting the same string again does nothing.
        /// </summary>
        private static void OnLocalWork1JurisdictionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WorkLocationControl control && control.jurFinderWorkLocal1 != null)
                control.jurFinderWorkLocal1.Jurisdiction = e.NewValue as string;
        }

        /// <summary>
        /// Same copy for the second local finder.
        /// </summary>
        private static void OnLocalWork2JurisdictionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WorkLocationControl control && control.jurFinderWorkLocal2 != null)
                control.jurFinderWorkLocal2.Jurisdiction = e.NewValue as string;
        }
       
        #endregion


    }
}
