/*
 * Data passed between the company-settings wizard pages: the state object carries the data source,
 * the settings store and a single CompanySettingsForWizard, whose properties each page reads on
 * setup and writes back on leaving.
 */
using System;
using System.Collections.Generic;

using static Syvetix.AffordableCareAct.AcaEngine;
using Syvetix.PayrollInspector;
using IDpiDataSource.Models;
using static IDpiDataSource.DpiEnums;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    public class CompanySettingsWizState : WizardState
    {
        public CompanySettingsWizState(IDpiDataSource dataSource, IAcaSettingsStore settingsStore)
        {
            DataSource   = dataSource;
            SettingsStore = settingsStore;
        }

        public IDpiDataSource DataSource { get; set; }
        public IAcaSettingsStore SettingsStore { get; set; }

        /// <summary>
        /// This stays null until it is assigned, and the pages dereference it without a check.
        /// </summary>
        public CompanySettingsForWizard CompanySettings { get; set; }
    }

    public class CompanySettingsForWizard
    {
        public BreakInServiceRule BreakInServiceRule { get; set; }
        public AutoFullTimeDeterminationField AutoFullTimeDeterminationField { get; set; }
        public string StoreFullTimeDetLocation { get; set; }

        /// <summary>
        /// Each tuple pairs a name with a boolean flag.
        /// </summary>
        public List<Tuple<string, bool>> FullTimeEmployeeDepartments { get; set; }
        public List<Tuple<string, bool>> FullTimeEmployeePositions { get; set; }
        public List<Tuple<string, bool>> FullTimeEmployeeClasses { get; set; }
        public List<Tuple<string, bool>> FullTimeEmployeeTypes { get; set; }

        public MeasurementPeriodStart InitialMeasurementPeriodStart { get; set; }
        public bool HasPieceworkEmployees { get; set; }
        public List<EligibilityPaycode> Paycodes { get; set; }
        /// <summary>
        /// Only this assembly can set it; the settings page shows it as the wizard title.
        /// </summary>
        public string CompanyName { get; internal set; }
        public List<string> WhiteListedPaycodes { get; set; }
    }
}
