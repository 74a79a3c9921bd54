/*
 * Shows employee home addresses with optional override addresses in a hosted WPF list and saves
 * changes. Init loads the rows. The list's save event deletes overrides for unchecked rows,
 * creates them for checked rows, then reloads. All database calls share one connection that the
 * con property opens on demand.
 */
using IDpiDataSource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using WPFControlsLibrary;
using WPFControlsLibrary.Models;
using WPFControlsLibrary.ViewModels;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes {
    public partial class EmployeeGeocodeAddressOverride : Form {
        private SqlConnection _con;

        /// <summary>
        /// Reopens only when the state is Closed; any other state is returned as it is. _con is
        /// null unless the connection-string constructor ran.
        /// </summary>
        private SqlConnection con {
            get {
                if (_con.State == ConnectionState.Closed) {
                    _con.Open();
                }
                return _con;
            }
        }

        public EmployeeGeocodeAddressOverride() {
            InitializeComponent();
        }

        public EmployeeGeocodeAddressOverride(string ConnectionString) : this() {
            _con = new SqlConnection(ConnectionString);

            // Saving is wired here, so the list's save button works only for forms built with a
            // connection string.
            employeeAddressOverrideList.OnSaveEvent += btnSave_Click;
        }

        public void Init() {
            RefreshAddresses();
        }

        /// <summary>
        /// Every row takes part: rows without Override go to the delete call, rows with it go to
        /// the create call, which stamps the current Windows user name as ChangeBy.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            var viewModel = (EmployeeAddressOverrideListViewModel)employeeAddressOverrideList.DataContext;
            var addresses = viewModel.EmployeeAddresses;

            // Delete overrides
            RecommendCodesData.DeleteEmployeeAddressOverrides(con,
                addresses.Where(i => !i.Override).Select(i => i.EmployeeID)
            );

            // Create Overrides
            RecommendCodesData.CreateEmployeeAddressOverrides(con,
                addresses.Where(i => i.Override).Select(i => new EmployeeAddressOverride {
                    EmployeeID = i.EmployeeID,
                    HomeAddressOne = i.OverrideAddressOne,
                    City = i.OverrideAddressCity,
                    State = i.OverrideAddressState,
                    Zip = i.OverrideAddressZip,
                    ChangeBy = Environment.UserName
                })
            );

            RefreshAddresses();
        }

        private void RefreshAddresses() {
            var employeeAddressOverrides = RecommendCodesData.GetEmployeeAddressOverrides(con).ToList();
            // When no rows come back, the list keeps its previous view model.
            if (employeeAddressOverrides.Count > 0) {
                RefreshAddressesWrappers(employeeAddressOverrides);
            }
        }

        private void RefreshAddressesWrappers(List<EmployeeAddressOverride> EmployeeAddressOverrides) {
            var wrappers = new List<EmployeeAddressOverrideWrapper>();

            foreach (var i in EmployeeAddressOverrides) {
                // An override ID above 0 marks an existing override; 0 or less means none.
                bool hasOverride = i.HomeAddressOverrideID > 0;

                wrappers.Add(new EmployeeAddressOverrideWrapper(
                    i.EmployeeID,
                    i.EmployeeAddress,
                    i.HomeAddressOne,
                    i.City,
                    i.State,
                    i.Zip,
                    hasOverride)
                );
            }

            var viewModel = new EmployeeAddressOverrideListViewModel(wrappers);

            // Invoke runs the assignment on the UI thread and needs the form's window handle to
            // exist, so Init must run after the handle is created.
            Invoke(new MethodInvoker(() => {
                employeeAddressOverrideList.DataContext = viewModel;
            }));
        }
    }
}
