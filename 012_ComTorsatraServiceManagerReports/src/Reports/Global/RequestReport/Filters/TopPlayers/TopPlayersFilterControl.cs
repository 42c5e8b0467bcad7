/*
 * Filter panel for a top-players report, built from DevExpress editors, which a
 * TopPlayersFilterPresenter drives through the public properties and Add methods. Filter-type
 * changes and radio toggles are forwarded to the presenter, so Presenter must be assigned before
 * the user can change those editors. The players count, plus any rules added by
 * AddReportByControl, are checked together on the shared validation provider by ValidateControls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
  internal partial class TopPlayersFilterControl : XtraUserControl
  {
    public TopPlayersFilterControl()
    {
      InitializeComponent();

      // Selecting the whole number on entry lets the user type over the current count.
      playersTextEdit.Enter += (sender, args) =>
      {
        SelectText(playersTextEdit);
      };

      DevExpressControlHelper.IncludeBarManager(this);
      // The mask limits the entry to integer input; ValidateControls then checks it with the rule
      // set just below.
      DevExpressControlHelper.SetTextEditMask(playersTextEdit, LocalValidityMasks.Integer3);
      dxValidationProvider.SetValidationRule(playersTextEdit, new NullValidationRule());
    }

    private static void SelectText(BaseEdit textEdit)
    {
      // Editors that are not a TextEdit are left as they are.
      if (textEdit is TextEdit edit)
      {
        // Queued with BeginInvoke, so the selection is applied after the Enter handler has
        // returned.
        edit.BeginInvoke((MethodInvoker)(() =>
        {
          edit.SelectionStart = 0;
          edit.SelectionLength = edit.Text.Length;
        }));
      }
    }

    public TopPlayersFilterPresenter Presenter { get; set; }

    public void AddFaces(IReadOnlyDictionary<string, IReadOnlyList<string>> faces)
    {
      facesCheckedComboBoxEdit.AddItems(faces);
    }

    public void AddFilterTypes(IDictionary<BLBaseGUID, string> filterTypes)
    {
      ComboHelper.AddComboDictionaryItems(filterTypes, filterTypeComboBoxEdit);
    }

    public BLBaseGUID FilterType
    {
      get => ComboHelper.GetSelectedKey<BLBaseGUID>(filterTypeComboBoxEdit);
      set => ComboHelper.SelectItemByKey(value, filterTypeComboBoxEdit);
    }

    public void AddWallets(IReadOnlyDictionary<BLBaseGUID, string> wallets)
    {
      ComboHelper.AddComboDictionaryItems(wallets, allOperationsWalletsComboBoxEdit);
      ComboHelper.AddComboDictionaryItems(wallets, operationsWalletsComboBoxEdit);
    }

    public BLBaseGUID AllOperationsWalletId
    {
      get => ComboHelper.GetSelectedKey<BLBaseGUID>(allOperationsWalletsComboBoxEdit);
      set => ComboHelper.SelectItemByKey(value, allOperationsWalletsComboBoxEdit);
    }

    public BLBaseGUID OperationsWalletId
    {
      get => ComboHelper.GetSelectedKey<BLBaseGUID>(operationsWalletsComboBoxEdit);
      set => ComboHelper.SelectItemByKey(value, operationsWalletsComboBoxEdit);
    }

    public int Players
    {
      // Convert.ToInt32 returns 0 for a null EditValue.
      get => Convert.ToInt32(playersTextEdit.EditValue);
      set => playersTextEdit.EditValue = value;
    }

    public bool IncludeAll
    {
      get => allOperationsCheckEdit.Checked;
      set => allOperationsCheckEdit.Checked = value;
    }

    public void AddReportByControl(ReportByControl control)
    {
      // Registering on this control's provider makes ValidateControls also validate the report-by
      // inputs.
      control.SetValidationRules(dxValidationProvider, new List<ValidationRule>());
      reportByPanelControl.Controls.Add(control);
      control.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// The Add methods and the properties above only fill and read the editors; this method changes
    /// visibility and layout.
    /// </summary>
    public void ShowInclude(bool show)
    {
      includePanelControl.Visible = show;
      // Hiding shrinks the control by the panel's height, for example 216 minus 70 gives 146.
      if (!show)
        Height -= includePanelControl.Height;
    }

    public void EnableWallets()
    {
      // Exactly one wallet combo is enabled: the one beside whichever radio option is checked.
      if (IncludeAll)
      {
        allOperationsWalletsComboBoxEdit.Enabled = true;
        operationsWalletsComboBoxEdit.Enabled = false;
      }
      else
      {
        allOperationsWalletsComboBoxEdit.Enabled = false;
        operationsWalletsComboBoxEdit.Enabled = true;
      }
    }

    public string OperationsText
    {
      get => operationsCheckEdit.Text;
      set => operationsCheckEdit.Text = value;
    }

    public string AllOperationsText
    {
      get => allOperationsCheckEdit.Text;
      set => allOperationsCheckEdit.Text = value;
    }

    public bool AllOperationsWalletsVisible
    {
      get => allOperationsWalletsComboBoxEdit.Visible;
      set => allOperationsWalletsComboBoxEdit.Visible = value;
    }

    public IReadOnlyList<string> SelectedFaces
    {
      get => facesCheckedComboBoxEdit.GetSelectedItems<string>();
      set => facesCheckedComboBoxEdit.SetSelectedItems(value);
    }

    private void filterTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
    {
      Presenter.ChangeFilterType();
    }

    public bool ValidateControls()
    {
      return dxValidationProvider.Validate();
    }

    /// <summary>
    /// The two check editors act as a radio pair. Checking one sets the other to the opposite,
    /// which raises this handler again. In that nested call the first editor is set to its current
    /// value, so the chain stops.
    /// </summary>
    private void checkEdit_CheckedChanged(object sender, EventArgs e)
    {
      if (sender == operationsCheckEdit)
      {
        allOperationsCheckEdit.Checked = !operationsCheckEdit.Checked;
      }
      else if (sender == allOperationsCheckEdit)
      {
        operationsCheckEdit.Checked = !allOperationsCheckEdit.Checked;
      }

      // Runs for every raised event, so a single click can reach the presenter twice.
      Presenter.ChangeOperationsWallet();
    }
  }
}
