/*
 * Shows a grid of registration fields with two combo columns: each field's status on the
 * registration form and its status on the profile form. Init must run before LoadData, because it
 * stores the bean and builds the Required and NotEditable combo items. LoadData then binds the
 * bean's field list. For each status cell the grid asks gridView_CustomRowCellEdit for an editor,
 * whose choices depend on the row, the column and whether email activation is on. When a
 * registration status is set to Required, an Optional profile status is raised to Required, and
 * every committed change is reported through bean.FieldStatusChanged.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
  internal partial class ProfileRegistrationSettingsControl : BaseInvokeControl
  {
    /// <summary>
    /// This is the Required entry from the registration dictionary. It stays null if the dictionary
    /// lacks that id, and every comparison against it then fails.
    /// </summary>
    private ComboDictionaryItem<BLBaseGUID> requiredItem;
    /// <summary>
    /// This is the NotEditable entry from the profile dictionary, written into the email row's
    /// profile cell when email activation is switched on. It stays null if the dictionary lacks
    /// that id.
    /// </summary>
    private ComboDictionaryItem<BLBaseGUID> notEditableItem;
    /// <summary>
    /// Decides whether the email row's profile choices come from the email-confirmation range or
    /// are limited to NotEditable alone.
    /// </summary>
    private bool enableEmailConfirmation;
    private RegistrationSettingsBean bean;
    /// <summary>
    /// Set by UpdateEmailFieldState. While it is true, the email row's editors are built from the
    /// email-specific lists.
    /// </summary>
    private bool emailActivation;
    private IContainer components;

    public ProfileRegistrationSettingsControl() => this.InitializeComponent();

    /// <summary>
    /// Each call attaches one more CellValueChanged handler. The handler uses the bean passed here
    /// and forwards every committed cell change to FieldStatusChanged.
    /// </summary>
    public void Init(RegistrationSettingsBean bean, bool enableEmailConfirmation)
    {
      this.bean = bean;
      this.enableEmailConfirmation = enableEmailConfirmation;
      this.gridView.CellValueChanged += (_, _) => bean.FieldStatusChanged?.Invoke();
      BLBaseGUID required = bean.RegistrationFieldStatus.Required;
      IDictionary<BLBaseGUID, string> registrationStatusDictionary = bean.RegistrationStatusDictionary;
      if (registrationStatusDictionary.ContainsKey(required))
        this.requiredItem = new ComboDictionaryItem<BLBaseGUID>(required, registrationStatusDictionary[required]);
      BLBaseGUID notEditable = bean.RegistrationFieldStatus.NotEditable;
      IDictionary<BLBaseGUID, string> profileStatusDictionary = bean.ProfileStatusDictionary;
      // The early return leaves notEditableItem null when the profile dictionary has no
      // NotEditable entry.
      if (!profileStatusDictionary.ContainsKey(notEditable))
        return;
      this.notEditableItem = new ComboDictionaryItem<BLBaseGUID>(notEditable, profileStatusDictionary[notEditable]);
    }

    /// <summary>
    /// Relies on Init having set bean. Before that, bean is null and this line throws.
    /// </summary>
    public void LoadData()
    {
      this.registrationFieldsGrid.DataSource = this.bean.RegistrationSettingsFields;
    }

    /// <summary>
    /// Every id in the row's range must exist in RegistrationStatusDictionary, or the indexer
    /// throws. A duplicate id in the range makes Add throw.
    /// </summary>
    private IDictionary<BLBaseGUID, string> CreateRegistrationStatusItems(
      RegistrationSettingsFieldBean registrationSettingsFieldBean)
    {
      ICollection<BLBaseGUID> registrationStatusesRange = registrationSettingsFieldBean.RegistrationStatusesRange;
      IDictionary<BLBaseGUID, string> registrationStatusItems = new Dictionary<BLBaseGUID, string>(registrationStatusesRange.Count);
      foreach (BLBaseGUID key in registrationStatusesRange)
        registrationStatusItems.Add(key, this.bean.RegistrationStatusDictionary[key]);
      return registrationStatusItems;
    }

    /// <summary>
    /// Same lookup as CreateRegistrationStatusItems, but over the row's email-confirmation range.
    /// It is used only for the email row while email activation is on.
    /// </summary>
    private IDictionary<BLBaseGUID, string> CreateEmailRegistrationStatusItems(
      RegistrationSettingsFieldBean registrationSettingsFieldBean)
    {
      ICollection<BLBaseGUID> registrationStatusesRange = registrationSettingsFieldBean.RegistrationStatusesRangeForEmailConfirmation;
      IDictionary<BLBaseGUID, string> registrationStatusItems = new Dictionary<BLBaseGUID, string>(registrationStatusesRange.Count);
      foreach (BLBaseGUID key in registrationStatusesRange)
        registrationStatusItems.Add(key, this.bean.RegistrationStatusDictionary[key]);
      return registrationStatusItems;
    }

    private IDictionary<BLBaseGUID, string> CreateProfileStatusItems(
      RegistrationSettingsFieldBean registrationSettingsFieldBean)
    {
      ComboDictionaryItem<BLBaseGUID> registrationStatus = registrationSettingsFieldBean.RegistrationStatus;
      IDictionary<BLBaseGUID, string> profileStatusDictionary = this.bean.ProfileStatusDictionary;
      BLBaseGUID optional = this.bean.RegistrationFieldStatus.Optional;
      IDictionary<BLBaseGUID, string> profileStatusItems = new Dictionary<BLBaseGUID, string>();
      foreach (BLBaseGUID key in registrationSettingsFieldBean.ProfileStatusesRange)
      {
        // Optional is dropped only when the row's registration status is Required. For example,
        // with range {Optional, Required} and registration Required, only Required is offered.
        // With registration Optional, both are offered.
        if (!key.Equals(optional) || !registrationStatus.Equals(this.requiredItem))
          profileStatusItems.Add(key, profileStatusDictionary[key]);
      }
      return profileStatusItems;
    }

    private IDictionary<BLBaseGUID, string> CreateEmailProfileStatusItems(
      RegistrationSettingsFieldBean registrationSettingsFieldBean)
    {
      IDictionary<BLBaseGUID, string> profileStatusDictionary = this.bean.ProfileStatusDictionary;
      IDictionary<BLBaseGUID, string> profileStatusItems;
      // With confirmation enabled, the email row offers the row's email-confirmation profile
      // range. Each id in that range must exist in the profile dictionary.
      if (this.enableEmailConfirmation)
      {
        ICollection<BLBaseGUID> profileStatusesRange = registrationSettingsFieldBean.ProfileStatusesRangeForEmailConfirmation;
        profileStatusItems = new Dictionary<BLBaseGUID, string>(profileStatusesRange.Count);
        foreach (BLBaseGUID key in profileStatusesRange)
          profileStatusItems.Add(key, profileStatusDictionary[key]);
      }
      else
      {
        // Without confirmation, the only choice is NotEditable, and its absence from the
        // dictionary is reported as a TorsatraException.
        BLBaseGUID notEditable = this.bean.RegistrationFieldStatus.NotEditable;
        if (!profileStatusDictionary.ContainsKey(notEditable))
          throw new TorsatraException("profileStatusDictionary doesn't contain notEditableStatusId");
        profileStatusItems = new Dictionary<BLBaseGUID, string>()
        {
          {
            notEditable,
            profileStatusDictionary[notEditable]
          }
        };
      }
      return profileStatusItems;
    }

    private RepositoryItemComboBox CreateEditor(
      IDictionary<BLBaseGUID, string> statusItems,
      bool readOnly)
    {
      RepositoryItemComboBox editor = new RepositoryItemComboBox();
      // Disabling the text editor means a value can only be picked from the list, never typed.
      editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      editor.Sorted = true;
      editor.ReadOnly = readOnly;
      // PostEditor commits each pick to the row immediately, so CellValueChanged, and with it
      // FieldStatusChanged, fires without the cell losing focus.
      editor.EditValueChanged += (sender, args) => ((BaseView) this.gridView).PostEditor();
      ComboHelper.AddComboDictionaryItems<BLBaseGUID, string>(statusItems, editor);
      return editor;
    }

    /// <summary>
    /// Builds a fresh combo editor each time the grid asks for one, so the choices follow the row's
    /// current values. Cells of other columns keep their default editor.
    /// </summary>
    private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
      GridColumn column = e.Column;
      if (column != this.registrationGridColumn && column != this.profileGridColumn)
        return;
      RegistrationSettingsFieldBean row = (RegistrationSettingsFieldBean) ((BaseView) this.gridView).GetRow(e.RowHandle);
      BLRegistrationFieldNames registrationFieldNames = this.bean.RegistrationFieldNames;
      string name = row.Name;
      IDictionary<BLBaseGUID, string> statusItems;
      if (column == this.registrationGridColumn)
      {
        // Only the row whose Name equals the configured email field name gets the email-specific
        // list, and only while emailActivation is true.
        statusItems = this.emailActivation && name.Equals(registrationFieldNames.Email) 
          ? this.CreateEmailRegistrationStatusItems(row) 
          : this.CreateRegistrationStatusItems(row);
      }
      else
      {
        if (column != this.profileGridColumn)
          throw new TorsatraException("Unsupported column: " + column.Caption);
        statusItems = this.emailActivation && name.Equals(registrationFieldNames.Email) 
          ? this.CreateEmailProfileStatusItems(row) 
          : this.CreateProfileStatusItems(row);
      }
      // A row marked IsReadOnly still shows its choices but cannot change them.
      e.RepositoryItem = this.CreateEditor(statusItems, row.IsReadOnly);
    }

    /// <summary>
    /// Keeps the profile status consistent with a Required registration, since Optional is no
    /// longer offered then. For example, if the registration changes to Required while the profile
    /// is Optional and Required is in the row's profile range, the profile cell is set to Required.
    /// Otherwise nothing happens.
    /// </summary>
    private void gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
      if (e.Column != this.registrationGridColumn || !e.Value.Equals(this.requiredItem))
        return;
      int rowHandle = e.RowHandle;
      ComboDictionaryItem<BLBaseGUID> rowCellValue = (ComboDictionaryItem<BLBaseGUID>) ((ColumnView) this.gridView).GetRowCellValue(rowHandle, this.profileGridColumn);
      ICollection<BLBaseGUID> profileStatusesRange = ((RegistrationSettingsFieldBean) ((BaseView) this.gridView).GetRow(rowHandle)).ProfileStatusesRange;
      BLRegistrationFieldStatus registrationFieldStatus = this.bean.RegistrationFieldStatus;
      // The profile cell is left alone if it holds anything other than Optional, or if the row's
      // profile range does not allow Required.
      if (!rowCellValue.Key.Equals(registrationFieldStatus.Optional) || !profileStatusesRange.Contains(this.requiredItem.Key))
        return;
      ((ColumnView) this.gridView).SetRowCellValue(rowHandle, this.profileGridColumn, this.requiredItem);
    }

    /// <summary>
    /// The flag is stored first so that the editors rebuilt after the refresh see it. Switching
    /// activation off changes no values; the row is only refreshed.
    /// </summary>
    public void UpdateEmailFieldState(bool emailActivation)
    {
      this.emailActivation = emailActivation;
      int emailRow = this.FindEmailRow();
      // int.MinValue is the not-found result from FindEmailRow.
      if (emailRow == int.MinValue)
        return;
      if (emailActivation)
      {
        ((ColumnView) this.gridView).SetRowCellValue(emailRow, this.registrationGridColumn, this.requiredItem);
        ((ColumnView) this.gridView).SetRowCellValue(emailRow, this.profileGridColumn, this.notEditableItem);
      }
      ((ColumnView) this.gridView).RefreshRow(emailRow);
    }

    /// <summary>
    /// Scans row handles 0 to RowCount - 1, comparing the Name column with the configured email
    /// field name, and returns the first match or int.MinValue.
    /// </summary>
    private int FindEmailRow()
    {
      string email = this.bean.RegistrationFieldNames.Email;
      for (int rowHandle = 0; rowHandle < ((BaseView) this.gridView).RowCount; ++rowHandle)
      {
        if ((string) ((ColumnView) this.gridView).GetRowCellValue(rowHandle, this.gridColumnName) == email)
          return rowHandle;
      }
      return int.MinValue;
    }
  }
}
