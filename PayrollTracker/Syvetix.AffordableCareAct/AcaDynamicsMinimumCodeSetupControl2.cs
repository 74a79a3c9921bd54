/*
 * A WinForms control that lets a user map benefit or payroll deduction codes to coverage
 * categories and stores those mappings as Name/Value rows in GS_AcaEligibilitySettings.
 * SetConnectionInfo and, if needed, SetUsePayrollCodes come before InitializeCoverages, which
 * loads the code list into _AllCoverageInfos, reads the saved mappings into CovManager and drops
 * fully used codes from the list of codes that can be added. The Load handler then draws one row
 * control per active coverage. The add button and the row delete and change events update
 * CovManager, the cbCodes combo box and the code list, then usually rewrite every saved mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct
{
  public partial class AcaDynamicsMinimumCodeSetupControl2 : UserControl
  {
    /// <summary>
    /// Holds the active coverages: their code-sorted list with the categories still open to each,
    /// and the employee-only list that rows offer for linking.
    /// </summary>
    CoverageManager_old CovManager;
    /// <summary>
    /// Only the string overload of SetConnectionInfo sets this; the queries here connect with the
    /// four separate fields.
    /// </summary>
    public string connectionString;
    string server;
    string catalog;
    string user;
    string password;
    /// <summary>
    /// Set when a saved non-employee-only mapping had no employee-only code and was given a
    /// default; Load saves once to store that default and then clears it.
    /// </summary>
    public bool FenagledEmployeeOnlyMapping = false;

    /// <summary>
    /// Codes that can still be added; null until FillAvailableCoverageInfo runs, sorted with
    /// SortCompare, and mirrored in cbCodes.
    /// </summary>
    private List<CoverageInformation> _AllCoverageInfos;

    public AcaDynamicsMinimumCodeSetupControl2()
    {
      InitializeComponent();
      CovManager = new CoverageManager_old();
    }

    public void SetConnectionInfo(string Server, string Catalog, string UserID, string Password)
    {
      server = Server;
      catalog = Catalog;
      user = UserID;
      password = Password;
    }

    public void SetConnectionInfo(string connectionString)
    {
      // The builder throws on a malformed string, in which case no field is changed.
      System.Data.SqlClient.SqlConnectionStringBuilder connB = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString);
      server = connB.DataSource;
      catalog = connB.InitialCatalog;
      user = connB.UserID;
      password = connB.Password;
      this.connectionString = connectionString;
    }


    public void InitializeCoverages(bool redrawRowControls = false) 
    {
      // Only the server is checked; an empty catalog or credentials are passed on to
      // GetSqlConnection as they are.
      if(string.IsNullOrEmpty(server))
      {
        throw new Exception("Sql Connection has not been set");
      }
      // Cleared first so a repeated call does not register the saved mappings twice.
      CovManager.ClearActiveCoverages();
      //query DB for available coverage codes
      FillAvailableCoverageInfo();
      // Reads saved mappings against the code list just filled, so only codes that still exist in
      // the table come back.
      List<CoverageInformation> ActiveCoverageInfosfromDB = GetActiveAcaCoveragesFromDB();
      foreach (CoverageInformation cov in ActiveCoverageInfosfromDB)
      {
        CovManager.AddCoverageInfoToActiveCoverages(cov, loadingFromDB: true);
        // A code can hold several categories, so it stays addable until the manager reports that
        // every option is used.
        if (CovManager.HasNoOptionsLeft(cov))
          RemoveCoverageInfoFromAvailableCoverages(cov);
      }
      if (redrawRowControls)
      {
        // With redrawRowControls false the combo box and rows are left alone, and the Load handler
        // draws the rows later.
        fpanRowHolder.Controls.Clear();
        FillDropDownWithAvailableCoverages();
        RedrawActiveCoverageInformations();
      }
    }

    public List<CoverageInformation> CoverageInfos
    {
      get
      {
        // Builds a new list on each read, in the manager's code order, holding the manager's
        // CoverageInformation objects.
        var x = CovManager.ActiveCoverageInformationSortedABCByCode.Select(c => c.CoverageInfo).ToList();
        return x;
      }
    }

    /// <summary>
    /// Matches by Code, removing every copy from the code list and the first match from cbCodes;
    /// when called off the UI thread only the code list changes.
    /// </summary>
    private void RemoveCoverageInfoFromAvailableCoverages(CoverageInformation coverage)
    {
      //Remove from master list
      if (_AllCoverageInfos.Where(c => c.Code == coverage.Code).Count() > 0)
      {
        _AllCoverageInfos.RemoveAll(c => c.Code == coverage.Code);
        //Remove from cbox
        if (!cbCodes.InvokeRequired)
        {
          for (int i = 0; i < cbCodes.Items.Count; i++)
          {
            if ((cbCodes.Items[i] as CoverageInformation).Code == coverage.Code)
            {
              cbCodes.Items.RemoveAt(i);
              break;
            }
          }
          // Reselects the first item when the removed item was the selected one.
          if (cbCodes.Items.Count > 0 && cbCodes.SelectedItem == null)
            cbCodes.SelectedIndex = 0;
        }
      }
    }

    private void AddCoverageInfoToAvailableCoverages(CoverageInformation coverage)
    {
      //Add to master list and resort
      _AllCoverageInfos.Add(coverage);
      // The selection is copied before the items are cleared so it can be set again after the
      // rebuild.
      CoverageInformation currentlySelectedItem = null;
      if (cbCodes.SelectedItem != null)
        currentlySelectedItem = (cbCodes.SelectedItem as CoverageInformation).Clone();
      _AllCoverageInfos.Sort(CoverageInformation.SortCompare);

      //Add to Cbox
      if (!cbCodes.InvokeRequired)
      {
        cbCodes.Items.Clear();
        cbCodes.Items.AddRange(_AllCoverageInfos.ToArray());
        if (currentlySelectedItem != null) cbCodes.SelectedItem = currentlySelectedItem;
        else if (cbCodes.Items.Count > 0)
          cbCodes.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// This property and those below supply the table and column names for
    /// FillAvailableCoverageInfo's query, switching on UsePayrollCodes between UPR40900 deductions
    /// and BE020230 benefits.
    /// </summary>
    private string EmployeeCost
    {
      get
      {
        if (UsePayrollCodes) return "DEDCAMNT_1";
        else return "COSTEMPLOYEE_I";
      }
    }
    private string EmployerCost
    {
      get
      {
        if (UsePayrollCodes) return "BNFITAMT_1";
        return "COSTEMPLOYER_I";
      }
    }
    /// <summary>
    /// Qualifies only the description column with the deduction table alias d in the joined query;
    /// the benefit query uses one table and needs no alias.
    /// </summary>
    private string Alias
    {
      get
      {
        if (UsePayrollCodes) return "d.";
        else return "";
      }
    }
    private string CodeTable
    {
      get
      {
        // The LEFT JOIN keeps deductions with no matching benefit row; their employer cost is
        // NULL, which the query turns into 0 with ISNULL.
        if (UsePayrollCodes) return "UPR40900 d LEFT JOIN UPR40800 b on b.BENEFIT = d.DEDUCTON";
        else return "BE020230";
      }
    }
    private string WaitingPeriodField
    {
      get
      {
        // The deduction setup has no waiting period column, so the literal 0 is selected under the
        // same WaitingPeriod alias.
        if (UsePayrollCodes) return "0";
        else return "WAITINGPERIOD_I";
      }
    }
    private string CodeDescriptionField
    {
      get
      {
        return "DSCRIPTN";
      }
    }
    private string CodeField
    {
      get
      {
        if (UsePayrollCodes) return "DEDUCTON";
        else return "BENEFIT";
      }
    }
    private string StartDateField
    {
      get
      {
        if (UsePayrollCodes) return "DEDBEGDT";
        else return "BNFBEGDT";
      }
    }
    private string EndDateField
    {
      get
      {
        if (UsePayrollCodes) return "DEDENDDT";
        else return "BNFENDDT";
      }
    }
    private string FrequencyField
    {
      get
      {
        if (UsePayrollCodes) return "DEDNFREQ";
        else return "BNFTFREQ";
      }
    }
    private string CodeWhereClause
    {
      get
      {
        // Benefit mode keeps only rows with BENEFITKIND_I = 1 and INACTIVE = 0; payroll mode reads
        // every deduction.
        if (UsePayrollCodes) return "";
        else return "WHERE BENEFITKIND_I = 1 and INACTIVE = 0";
      }
    }

    //Querried on initialize, ideally only runs once per session
    private List<CoverageInformation> GetActiveAcaCoveragesFromDB()
    {
      // Parses rows written by SaveActiveCoverageInformations, where Value is the code and Name is
      // MinVal or MinCov plus the category, then "~" with IsEEOnly or the linked employee-only
      // code, then "~" with SelfIns or NotSelfIns. Employee-only rows are built in a first pass so
      // the second pass can link other rows to them.
      if (_AllCoverageInfos == null) FillAvailableCoverageInfo();
      List<CoverageInformation> ActiveCoverageInfos = new List<CoverageInformation>();
      // With no codes in the table no saved mapping could match, so the settings query is skipped.
      if (_AllCoverageInfos.Count == 0) return ActiveCoverageInfos;
      string query = "SELECT [Name], [Value] FROM GS_AcaEligibilitySettings WHERE Name like 'MinCov%' or Name like 'MinVal%'";
      CoverageInformation EmployeeOnlyCoverageInfo = null;

      // Items hold the code, the MinVal flag, the category, the linked employee-only code (empty
      // if none) and the self-insured flag.
      List<Tuple<string, bool, CoverageCategory, string, bool>> basicInfosToBeBuilt = new List<Tuple<string, bool, CoverageCategory, string, bool>>();
      using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
      {
        using (SqlCommand command = new SqlCommand(query, conn))
        {
          using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
          {
            while (reader.Read())
            {
              string value = reader.GetString("Value");
              string EmployeeOnlyMapping = "";
              bool IsSelfInsured = false;
              string[] nameArray = reader.GetString("Name").Split('~');
              if (nameArray.Length == 0) continue;
              // IsEEOnly marks a row that is itself employee-only, so the link stays empty.
              if (nameArray.Length > 1 && nameArray[1] != @"IsEEOnly")
              {
                EmployeeOnlyMapping = nameArray[1];
              }
              if (nameArray.Length > 2)
              {
                IsSelfInsured = nameArray[2] == @"SelfIns";
              }
              // The LIKE filter means each name begins with MinVal or MinCov, so both substrings
              // stay in range; "MinValEmployeeOnly" gives true and "EmployeeOnly".
              bool providesMinimumValue = (nameArray[0].Substring(0, 6) == "MinVal" ? true : false);
              string enCategory = nameArray[0].Substring(6);
              // An unknown category name falls back to the enum value 0.
              var cov = (Enum.TryParse<CoverageCategory>(enCategory, out var cat) ? cat : 0);

              basicInfosToBeBuilt.Add(new Tuple<string, bool, CoverageCategory, string, bool>(value, providesMinimumValue, cov, EmployeeOnlyMapping, IsSelfInsured));
            }
          }
        }
      }
      foreach (var basicInfo in basicInfosToBeBuilt.Where(t => t.Item3 == CoverageCategory.EmployeeOnly))
      {
        CoverageInformation covInfoFromCache = _AllCoverageInfos.Where(c => c.Code == basicInfo.Item1).FirstOrDefault();
        if (covInfoFromCache != null)
        {
          // The cached entry is cloned so the code list is not changed; if an equal entry is
          // already active it is reused and the flags are ORed in, so a MinVal row and a MinCov
          // row for one code give ProvidesMinimumValue true.
          CoverageInformation covInfo = covInfoFromCache.Clone();
          covInfo.Category = basicInfo.Item3;
          if (ActiveCoverageInfos.Contains(covInfo))
            covInfo = ActiveCoverageInfos[ActiveCoverageInfos.IndexOf(covInfo)];
          covInfo.ProvidesMinimumValue = basicInfo.Item2 || covInfo.ProvidesMinimumValue;
          // The last employee-only coverage with minimum value read becomes the default link.
          if (covInfo.ProvidesMinimumValue) EmployeeOnlyCoverageInfo = covInfo;
          covInfo.IsSelfInsuredCoverage = basicInfo.Item5 || covInfo.IsSelfInsuredCoverage;

          if (!ActiveCoverageInfos.Contains(covInfo))
            ActiveCoverageInfos.Add(covInfo);
        }
      }
      if (EmployeeOnlyCoverageInfo == null && ActiveCoverageInfos.Count > 0)
      {
        // Without such a coverage the first employee-only coverage found is the default.
        EmployeeOnlyCoverageInfo = ActiveCoverageInfos[0];
      }

      //This will break if employeeOnly is not an ee onlyMapped
      foreach (var basicInfo in basicInfosToBeBuilt.Where(t => t.Item3 != CoverageCategory.EmployeeOnly))
      {
        // Second pass: the other categories, each linked to an employee-only coverage.
        CoverageInformation covInfoFromCache = _AllCoverageInfos.Where(c => c.Code == basicInfo.Item1).FirstOrDefault();
        if (covInfoFromCache != null)
        {
          CoverageInformation covInfo = covInfoFromCache.Clone();
          covInfo.Category = basicInfo.Item3;
          if (ActiveCoverageInfos.Contains(covInfo))
            covInfo = ActiveCoverageInfos[ActiveCoverageInfos.IndexOf(covInfo)];
          covInfo.ProvidesMinimumValue = basicInfo.Item2 || covInfo.ProvidesMinimumValue;
          covInfo.IsSelfInsuredCoverage = basicInfo.Item5 || covInfo.IsSelfInsuredCoverage;
          if (!string.IsNullOrEmpty(basicInfo.Item4))
          {
            // The link is looked up by code among employee-only coverages already built; it is
            // null if that code was not built.
            CoverageInformation employeeOnlyCoverage = ActiveCoverageInfos.Where(c => (c.Code == basicInfo.Item4 && c.Category == CoverageCategory.EmployeeOnly)).FirstOrDefault();
            covInfo.EmployeeOnlyGroupCoverage = employeeOnlyCoverage;
          }
          else
          {
            //try to fix the issue of a selfInsurred employeeonly,
            covInfo.EmployeeOnlyGroupCoverage = EmployeeOnlyCoverageInfo;
            // The default link is stored only in memory, so the flag makes the Load handler save
            // it.
            FenagledEmployeeOnlyMapping = true;
          }
          // Entries for which IsValidSetup is false are dropped and do not come back from this
          // method.
          if (covInfo.IsValidSetup)
            if (!ActiveCoverageInfos.Contains(covInfo))
              ActiveCoverageInfos.Add(covInfo);
        }
      }
      return ActiveCoverageInfos;
    }

    public void SaveActiveCoverageInformations()
    {
      // Deletes every MinVal and MinCov row, then inserts one row for each valid active coverage,
      // so the table always mirrors the manager after a call.
      using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
      {
        using (SqlCommand commmand = new SqlCommand(@"", conn))
        {
          commmand.CommandText = @"DELETE FROM GS_AcaEligibilitySettings where [Name] like 'MinVal%' OR [Name] like 'MinCov%'";
          commmand.ExecuteNonQuery();

          commmand.CommandText = @"INSERT INTO GS_AcaEligibilitySettings values (@name, @value)";
          // Both parameters are created once and only their values change per insert.
          commmand.Parameters.AddWithValue("@value", "");
          commmand.Parameters.AddWithValue("@name", "");
          foreach (var covInfoEx in CovManager.ActiveCoverageInformationSortedABCByCode)
          {
            var covInfo = covInfoEx.CoverageInfo;

            if (covInfo.IsValidSetup)
            {
              // An employee-only, self-insured coverage with minimum value gives
              // "MinValEmployeeOnly~IsEEOnly~SelfIns"; any other category writes its linked
              // employee-only code in the middle part.
              string Name = string.Format("{0}{1}~{2}~{3}", ((covInfo.ProvidesMinimumValue) ? "MinVal" : "MinCov")
                , covInfo.Category.ToString(), (covInfo.Category == CoverageCategory.EmployeeOnly ? "IsEEOnly" : covInfo.EmployeeOnlyGroupCoverage.Code), (covInfo.IsSelfInsuredCoverage ? "SelfIns" : "NotSelfIns"));

              commmand.Parameters["@name"].Value = Name;
              commmand.Parameters["@value"].Value = covInfo.Code;
              commmand.ExecuteNonQuery();
            }
          }
        }
      }
    }
    private void FillAvailableCoverageInfo()
    {
      // Replaces the list on each call, discarding earlier removals from it.
      _AllCoverageInfos = new List<CoverageInformation>();
      using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
      {
        // The query is assembled from the properties above, so UsePayrollCodes must be set before
        // this runs.
        using (SqlCommand command = new SqlCommand(
          $"SELECT {CodeField}, {Alias}{CodeDescriptionField}, {StartDateField}, {EndDateField}, {FrequencyField}, {EmployeeCost}, ISNULL({EmployerCost}, 0) as {EmployerCost}, {WaitingPeriodField} as [WaitingPeriod] FROM {CodeTable} {CodeWhereClause} ORDER BY {CodeField}"
          , conn))
        {
          using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
          {
            while (reader.Read())
            {
              CoverageInformation covInfo = new CoverageInformation();
              covInfo.Code = reader.GetString(CodeField);
              covInfo.Description = reader.GetString(CodeDescriptionField);
              covInfo.DefaultStartDate = reader.GetDate(StartDateField);
              covInfo.DefaultEndDate = reader.GetDate(EndDateField);
              // The stored short frequency is cast straight to AcaFrequency.
              covInfo.DefaultFrequency = (AcaFrequency)reader.GetShort(FrequencyField);
              covInfo.DefaultEmployeeCost = reader.GetDecimal(EmployeeCost);
              covInfo.DefaultEmployerCost = reader.GetDecimal(EmployerCost);
              covInfo.WaitingPeriod = reader.GetInt("WaitingPeriod");
              // Every loaded code is marked as providing minimum essential coverage.
              covInfo.ProvidesMinimumEssentialCoverage = true;
              covInfo.SourceID = catalog;
              _AllCoverageInfos.Add(covInfo);
            }
          }
        }
      }
      // Resorted with SortCompare, so the combo box order follows it and not the SQL ORDER BY.
      _AllCoverageInfos.Sort(CoverageInformation.SortCompare);
    }
    private void FillDropDownWithAvailableCoverages()
    {
      cbCodes.Items.Clear();
      // The master list was filled, less the codes with no options left, by InitializeCoverages.
      cbCodes.Items.AddRange(_AllCoverageInfos.ToArray());
      // The first code is selected so the add button always has a selection while items exist.
      if (cbCodes.Items.Count > 0) cbCodes.SelectedIndex = 0;
    }

    private bool usePayrollCodes;
    public bool UsePayrollCodes
    {
      get
      {
        return usePayrollCodes;
      }
    }
    /// <summary>
    /// Only the flag is stored; the coverage list parameter is not used, and the flag takes effect
    /// at the next FillAvailableCoverageInfo.
    /// </summary>
    public void SetUsePayrollCodes(bool usePayrollCodes, List<CoverageInformation> minimumEssentialCoverages = null)
    {
      this.usePayrollCodes = usePayrollCodes;
    }

    private void btnAddCode_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // DoEvents lets the wait cursor show before the database work.
      Application.DoEvents();

      if (cbCodes.Items.Count == 0)
      {
        return;
      }
      // A clone is added so the active entry is not the object held in cbCodes.
      CoverageInformation SelectedCoverageItem = ((CoverageInformation)cbCodes.SelectedItem).Clone();
      CovManager.AddCoverageInfoToActiveCoverages(SelectedCoverageItem);
      if (CovManager.HasNoOptionsLeft(SelectedCoverageItem))
      {
        RemoveCoverageInfoFromAvailableCoverages(SelectedCoverageItem);
      }

      // The row is drawn only after the manager has the coverage, since its position comes from
      // the manager's sorted list.
      AddNewCoverageToFlowPanel(SelectedCoverageItem);
      Application.DoEvents();
      // Each add is saved at once.
      SaveActiveCoverageInformations();
      Cursor.Current = Cursors.Default;
      Application.DoEvents();
    }

    private void AddNewCoverageToFlowPanel(CoverageInformation covInfo)
    {
      // Counts entries before the first one with the new code to find where the row belongs.
      int newItemIndex = 0;
      foreach (var cov in CovManager.ActiveCoverageInformationSortedABCByCode)
      {
        if (cov.CoverageInfo.Code == covInfo.Code)
          break;
        newItemIndex++;

      }
      var newCov = new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl(CovManager.ActiveCoverageInformationSortedABCByCode[newItemIndex], CovManager.ActiveEmployeeOnlyCoverageInfos, this);
      newCov.RowHasChangedEvent += UpdateCoverageHandler;
      newCov.DeleteRowEvent += DeleteCoverageHandler;
      fpanRowHolder.Controls.Add(newCov);
      // Moves the row to that index so panel order matches the sorted list.
      fpanRowHolder.Controls.SetChildIndex(newCov, newItemIndex);
    }

    private void DeleteCoverageHandler(object sender, EventArgs e)
    {
      // Row events pass the CoverageInfoEx, not the row control, as sender.
      var covBeingDeleted = (sender as CoverageInfoEx).CoverageInfo;
      if (CovManager.DeleteCoverageInforFromActiveCoverages(covBeingDeleted))
      {
        for (int i = 0; i < fpanRowHolder.Controls.Count; i++)
        {
          if ((fpanRowHolder.Controls[i] as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl).CovInfo.CoverageInfo.Equals(covBeingDeleted))
          {
            fpanRowHolder.Controls.RemoveAt(i);
            // If the code is still in the code list, because another category remains free, it is
            // not added again.
            if (_AllCoverageInfos.Where(ci => ci.Code == covBeingDeleted.Code).Count() != 0)
              break;
            AddCoverageInfoToAvailableCoverages(covBeingDeleted);
            break;
          }
        }

        //UpdateAllRowOptions
        var updatedCovInfoEx = CovManager.ActiveCoverageInformationSortedABCByCode.Where(c => c.CoverageInfo.Code == covBeingDeleted.Code).FirstOrDefault();
        // True when the deleted coverage was employee-only or exactly one employee-only coverage
        // remains; then every row refreshes, since the employee-only choices changed.
        bool deletedCovIsEmpOnly = covBeingDeleted.Category == CoverageCategory.EmployeeOnly ||
          CovManager.ActiveEmployeeOnlyCoverageInfos.Where(c => c.Category == CoverageCategory.EmployeeOnly).Count() == 1;
        if (updatedCovInfoEx != null || deletedCovIsEmpOnly)
        {
          foreach (Control control in fpanRowHolder.Controls)
          {
            var row = control as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl;
            if (row.CovInfo.CoverageInfo.Code == covBeingDeleted.Code || deletedCovIsEmpOnly)
            {
              var newCategories = row.CovInfo.AvailableCategories; // build off of updated if available see below
              // A remaining entry with the same code supplies the fresh category list; other rows
              // keep their own.
              if (updatedCovInfoEx != null)
                newCategories = updatedCovInfoEx.AvailableCategories;
              row.UpdateAllRowOptions(newCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
            }
          }
        }
      }
      // Saves even when the manager refused the deletion.
      SaveActiveCoverageInformations();
    }

    private void UpdateCoverageHandler(object sender, EventArgs e)
    {
      CoverageInfoEx covBeingUpdated = sender as CoverageInfoEx;

      CovManager.UpdateCoverageInfoInActiveCoverages(covBeingUpdated);
      //UpdateAllRowOptions
      var updatedCovInfoEx = CovManager.ActiveCoverageInformationSortedABCByCode.Where(c => (c.CoverageInfo == covBeingUpdated.CoverageInfo)).FirstOrDefault();
      // Nothing is saved when the updated entry is not found in the manager.
      if (updatedCovInfoEx == null) return;
      foreach (Control control in fpanRowHolder.Controls)
      {
        var row = control as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl;
        if (row.CovInfo.CoverageInfo.Code == covBeingUpdated.CoverageInfo.Code)
          row.UpdateAllRowOptions(updatedCovInfoEx.AvailableCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
        else if (row.CovInfo.CoverageInfo.Category == CoverageCategory.EmployeeOnly && covBeingUpdated.NeedToUpdateEEOnly)
          row.UpdateAllRowOptions(row.CovInfo.AvailableCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
      }
      covBeingUpdated.NeedToUpdateEEOnly = false;
      if (CovManager.HasNoOptionsLeft(covBeingUpdated.CoverageInfo))
        RemoveCoverageInfoFromAvailableCoverages(covBeingUpdated.CoverageInfo);
      // A non-employee-only code is put back in the code list when missing, even if the step above
      // has just removed it.
      if (covBeingUpdated.CoverageInfo.Category != CoverageCategory.EmployeeOnly)
      {
        if (!_AllCoverageInfos.Any(ci => ci.Code == covBeingUpdated.CoverageInfo.Code))
        {
          AddCoverageInfoToAvailableCoverages(covBeingUpdated.CoverageInfo);
        }
      }

      Cursor.Current = Cursors.WaitCursor;
      Application.DoEvents();
      SaveActiveCoverageInformations();
      Cursor.Current = Cursors.Default;
      Application.DoEvents();
    }

    private void RedrawActiveCoverageInformations()
    {
      // Rows are rebuilt from the manager, each wired to the same update and delete handlers as
      // added rows.
      fpanRowHolder.Controls.Clear();
      foreach (var covInfoEx in CovManager.ActiveCoverageInformationSortedABCByCode)
      {
        ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl row =
          new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl(covInfoEx, CovManager.ActiveEmployeeOnlyCoverageInfos, this);
        row.RowHasChangedEvent += UpdateCoverageHandler;
        row.DeleteRowEvent += DeleteCoverageHandler;
        fpanRowHolder.Controls.Add(row);
      }
    }

    public void HandleSelfInsuredCheckChanges(ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl checkedRow, bool isChecked)
    {
      // Copies a row's self-insured check to every row linked to that row's code; Find throws if a
      // matched row has no cbSelfInsured control.
      IEnumerable<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl> rows = fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>();
      foreach(var row in rows)
      {
        if(row.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage?.Code == checkedRow.CovInfo.CoverageInfo.Code)
        {
          (row.Controls.Find("cbSelfInsured", true).First() as CheckBox).Checked = isChecked;
        }
      }
    }

    public void HandleSelfInsureWhenEmpOnlyMapChanges(ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl aCADynamicsMinimumCodeSetupRowControl)
    {
      // Finds the row whose code equals the string form of the linked employee-only coverage;
      // First throws if none matches.
      var employeeOnly = fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().First(a=>a.CovInfo.CoverageInfo.Code == aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage.ToString());
      // The row takes the self-insured setting of its employee-only coverage, in its data and on
      // its check box.
      if (employeeOnly.CovInfo.CoverageInfo.IsSelfInsuredCoverage)
      {
        aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.IsSelfInsuredCoverage = true;
        aCADynamicsMinimumCodeSetupRowControl.cbSelfInsured.Checked = true;
      }
      else
      {
        aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.IsSelfInsuredCoverage = false;
        aCADynamicsMinimumCodeSetupRowControl.cbSelfInsured.Checked = false;
        aCADynamicsMinimumCodeSetupRowControl.Update();
      }

    }

    private void AcaDynamicsMinimumCodeSetupControl2_Load(object sender, EventArgs e)
    {
      // Draws rows from whatever InitializeCoverages placed in the manager.
      RedrawActiveCoverageInformations(); 
      if (FenagledEmployeeOnlyMapping)
      {
        // Stores defaulted employee-only links once, then clears the flag so later loads do not
        // save again.
        SaveActiveCoverageInformations();
        FenagledEmployeeOnlyMapping = false;
      }
    }

    private void AcaDynamicsMinimumCodeSetupControl2_EnabledChanged(object sender, EventArgs e)
    {
      if(Enabled)
      {
        // Enabling the control clears the flag without saving.
        FenagledEmployeeOnlyMapping = false;
      }
    }


    private void fpanRowHolder_Scroll(object sender, ScrollEventArgs e)
    {
      // Scrolling moves the rows, so every row's tooltip is dismissed.
      fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().ToList().ForEach(a => a.killToolTip());
    }

    private void fpanRowHolder_MouseWheel(object sender, MouseEventArgs e)
    {
      // A zero delta does not scroll, so tooltips are left alone.
      if (e.Delta != 0)
        fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().ToList().ForEach(a => a.killToolTip());
    }
  }
}
