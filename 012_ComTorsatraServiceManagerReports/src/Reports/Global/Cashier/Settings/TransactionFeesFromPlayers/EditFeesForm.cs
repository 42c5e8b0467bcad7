/*
 * Edits per-range transaction fee settings (deposit bounds, flat fee, percent, min and max fee per
 * currency) for one payment system and operation type, either as common settings or for a single
 * player. The EditFeesBean holds the data and does all loading, validation, saving and resetting.
 * The form calls the bean's delegates and gets results back through four UpdateGUIAfter callbacks.
 * Those callbacks wrap their work in Invoke, so the bean may call them from a thread other than
 * the UI thread. The selectors start disabled, open up once loading reports back, and lock again
 * whenever the payment system or operation type changes until the fees reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
  internal class EditFeesForm : BaseForm
  {
    #region Private constants

    /// <summary>
    /// Set on the min or max deposit column when the bean reports a LowerBound or UpperBound error.
    /// </summary>
    private const string DEPOSIT_RANGE_ERROR = "Invalid range";
    /// <summary>
    /// Filled with two column captions, e.g. "Max fee amount must be bigger than Min fee amount".
    /// </summary>
    private const string RANGE_ERROR = "{0} must be bigger than {1}";

    #endregion Private constants

    #region Private fields

    /// <summary>
    /// Owns the fee rows, the lookups and the actions; the form only reads and writes its
    /// properties and calls its delegates.
    /// </summary>
    private readonly EditFeesBean bean;

    #endregion Private fields

    #region Constructors

    /// <summary>
    /// Binds the columns by nameof, so renaming a BLTransactionFeeSettings property keeps the
    /// binding. Save, reset and all selectors stay disabled until the bean reports a load.
    /// </summary>
    private EditFeesForm()
    {
      InitializeComponent();
      DevExpressControlHelper.IncludeBarManager(this);
      currencyGridColumn.FieldName = nameof(BLTransactionFeeSettings.CurrencyCode);
      minDepositAmountGridColumn.FieldName = nameof(BLTransactionFeeSettings.LowerBound);
      maxDepositAmountGridColumn.FieldName = nameof(BLTransactionFeeSettings.UpperBound);
      flatFeeGridColumn.FieldName = nameof(BLTransactionFeeSettings.FlatFee);
      feePercentGridColumn.FieldName = nameof(BLTransactionFeeSettings.PercentFee);
      minFeeAmountGridColumn.FieldName = nameof(BLTransactionFeeSettings.MinFee);
      maxFeeAmountgridColumn.FieldName = nameof(BLTransactionFeeSettings.MaxFee);

      lastChangedLabelControl.Visible = false;
      EnableSaveAndReset(false);
      EnableControls(false);
    }

    /// <summary>
    /// Hands the bean the form's callbacks; without them the form would never leave its disabled
    /// start state.
    /// </summary>
    public EditFeesForm(EditFeesBean bean) : this()
    {
      this.bean = bean;
      bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
      bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
      bean.UpdateGUIAfterFeesLoading = UpdateGUIAfterFeesLoading;
      bean.UpdateGUIAfterReset = UpdateGUIAfterReset;
    }

    #endregion Constructors

    #region Private methods

    /// <summary>
    /// Rebinds the grid to the bean's current rows and shows the last-changed date in the short
    /// general format "g".
    /// </summary>
    private void UpdateData()
    {
      lastChangedLabelControl.Text = bean.LastChangedDate.ToString("g");
      gridControl.DataSource = bean.FeeSettings;

      EnableReset();
      EnableSave(true);
    }

    /// <summary>
    /// Reset is offered only in player mode, and only while some row is not a default row. For
    /// common settings this returns early and leaves the button as it was; the button is hidden in
    /// that mode anyway.
    /// </summary>
    private void EnableReset()
    {
      if (bean.PlayerLogin == null) return;
      var value = bean.FeeSettings.Any(transactionFeeSettings => !transactionFeeSettings.IsDefault);
      EnableReset(value);
    }

    private void EnableReset(bool enabled)
    {
      resetSimpleButton.Enabled = enabled;
    }

    private void EnableSave(bool enabled)
    {
      saveButton.Enabled = enabled;
    }

    private void EnableSaveAndReset(bool enabled)
    {
      EnableSave(enabled);
      EnableReset(enabled);
    }

    private void EnableControls(bool enable)
    {
      paymentSystemsComboBoxEdit.Enabled = enable;
      operationTypeComboBoxEdit.Enabled = enable;
      currencyComboBoxEdit.Enabled = enable;
      addRangeSimpleButton.Enabled = enable;
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Player mode puts the login in the title and shows Reset. Common mode instead shows the
    /// delete-personal-settings checkbox. Percent input is clamped to 0–100. The size at load
    /// becomes the minimum size.
    /// </summary>
    private void EditFeesForm_Load(object sender, EventArgs e)
    {
      if (bean.PlayerLogin != null)
      {
        Text = $@"{Text} for {bean.PlayerLogin}";
        deletePersonalSettingsControl.ShowDeleteCheckEdit(false);
        resetSimpleButton.Visible = true;
      }
      else
      {
        deletePersonalSettingsControl.ShowDeleteCheckEdit(true);
        resetSimpleButton.Visible = false;
      }

      ValidityData validityData = LocalValidityMasks.Currency;
      DevExpressControlHelper.SetTextEditMask(depositRepositoryItemTextEdit, validityData, true, true);
      feeRepositoryItemTextEdit.SetTextEditMask(validityData);
      percentRepositoryItemTextEdit.MinValue = decimal.Zero;
      percentRepositoryItemTextEdit.MaxValue = 100m;
      percentRepositoryItemTextEdit.SetTextEditMask(bean.PercentMask);
      MinimumSize = new Size(Width, Height);
    }

    /// <summary>
    /// The bean needs the chosen currency before AddRange runs. The grid is refreshed afterwards
    /// because the bean changes FeeSettings without rebinding it.
    /// </summary>
    private void addRangeSimpleButton_Click(object sender, EventArgs e)
    {
      bean.CurrencyCode = currencyComboBoxEdit.GetSelectedKey<CurrencyCode>();
      bean.AddRange?.Invoke();
      gridControl.RefreshDataSource();
    }

    /// <summary>
    /// On success, fills the payment-system combo from the config keys, with display names taken
    /// from PaymentSystems, then fills the dependent combos and the grid. On failure only Save is
    /// disabled. The selectors are re-enabled in both cases.
    /// </summary>
    private void UpdateGUIAfterLoading(bool isLoaded)
    {
      Invoke(new MethodInvoker(() =>
      {
        if (isLoaded)
        {
          IDictionary<BLBaseGUID, string> comboDictionary =
              new Dictionary<BLBaseGUID, string>();

          foreach (var key in bean.PaymentSystemsConfig.Keys)
          {
            comboDictionary.Add(key, bean.PaymentSystems[key]);
          }

          ComboHelper.AddComboDictionaryItems(comboDictionary, bean.PaymentSystemId, paymentSystemsComboBoxEdit);
          InitData(bean.PaymentSystemId);
          lastChangedLabelControl.Visible = true;
          UpdateData();
        }
        else
        {
          EnableSave(false);
        }

        EnableControls(true);
      }));
    }

    /// <summary>
    /// Fills the operation-type and currency combos for the given system and selects the first
    /// operation type, or the default value if the list is empty. It stores that type in the bean
    /// but does not trigger a fee load by itself.
    /// </summary>
    private void InitData(BLBaseGUID paymentSystemId)
    {
      var transactionFeePaymentSystem = bean.PaymentSystemsConfig[paymentSystemId];
      IReadOnlyDictionary<BLBaseGUID, string> operationTypes = transactionFeePaymentSystem.OperationTypes
          .ToDictionary(operationTypeId => operationTypeId,
                        operationTypeId => bean.OperationTypes[operationTypeId]);
      var operationTypeId = transactionFeePaymentSystem.OperationTypes.FirstOrDefault();
      ComboHelper.AddComboDictionaryItems(operationTypes, operationTypeId, operationTypeComboBoxEdit);
      IReadOnlyDictionary<CurrencyCode, string> currencies = transactionFeePaymentSystem.Currencies
          .ToDictionary(code => code, code => code.Value);
      ComboHelper.AddComboDictionaryItems(currencies, currencyComboBoxEdit);
      bean.OperationTypeId = operationTypeId;
    }

    /// <summary>
    /// Ends the reload started by a selector change; it shows the new rows or keeps Save disabled.
    /// </summary>
    private void UpdateGUIAfterFeesLoading(bool isLoaded)
    {
      Invoke(new MethodInvoker(() =>
      {
        if (isLoaded)
        {
          UpdateData();
        }
        else
        {
          EnableSave(false);
        }

        EnableControls(true);
      }));
    }

    /// <summary>
    /// A successful reset leaves both Save and Reset disabled; a failed one re-enables both so the
    /// user can retry.
    /// </summary>
    private void UpdateGUIAfterReset(bool isLoaded)
    {
      Invoke(new MethodInvoker(() =>
      {
        EnableSaveAndReset(!isLoaded);
      }));
    }

    /// <summary>
    /// Re-enables Save whatever the outcome. Reset stays disabled from the click until UpdateData
    /// runs again.
    /// </summary>
    private void UpdateGUIAfterSaving(bool isLoaded)
    {
      Invoke(new MethodInvoker(() =>
      {
        EnableSave(true);
      }));
    }

    #endregion Private methods

    #region Event methods

    /// <summary>
    /// Does nothing on a cancelled popup or when the same item is picked again. Otherwise it
    /// updates the bean, repopulates the dependent combos, locks the UI and asks the bean to
    /// reload. UpdateGUIAfterFeesLoading unlocks the UI.
    /// </summary>
    private void paymentSystemsComboBoxEdit_CloseUp(object sender, CloseUpEventArgs e)
    {
      if (
          e.CloseMode == PopupCloseMode.Cancel ||
          paymentSystemsComboBoxEdit.SelectedItem.Equals(e.Value))
      {
        return;
      }

      var paymentSystemId = ((ComboDictionaryItem<BLBaseGUID>) e.Value).Key;
      bean.PaymentSystemId = paymentSystemId;
      InitData(paymentSystemId);
      EnableSaveAndReset(false);
      EnableControls(false);
      bean.PaymentSystemChanged?.Invoke();
    }

    /// <summary>
    /// An operation-type change uses the same PaymentSystemChanged reload as a payment-system
    /// change.
    /// </summary>
    private void operationTypeComboBoxEdit_CloseUp(object sender, CloseUpEventArgs e)
    {
      if (e.CloseMode == PopupCloseMode.Cancel || operationTypeComboBoxEdit.SelectedItem.Equals(e.Value))
      {
        return;
      }

      var operationTypeId = ((ComboDictionaryItem<BLBaseGUID>) e.Value).Key;
      bean.OperationTypeId = operationTypeId;
      EnableSaveAndReset(false);
      EnableControls(false);
      bean.PaymentSystemChanged?.Invoke();
    }

    /// <summary>
    /// A common range matches only when both bounds are exactly equal; returns null if none does.
    /// </summary>
    private static BLTransactionFeeSettings FindCommonFee(BLTransactionFeeSettings transactionFeeSettings,
                                                          ICollection<BLTransactionFeeSettings> commonFeeSettings)
    {
      return commonFeeSettings.FirstOrDefault(commonFeeSetting =>
          commonFeeSetting.LowerBound == transactionFeeSettings.LowerBound &&
          commonFeeSetting.UpperBound == transactionFeeSettings.UpperBound);
    }

    /// <summary>
    /// In player mode a cell turns red when its value differs from the common setting for the same
    /// currency and bounds. Example: a player row 100–500 has flat fee 2 against a common 1; the
    /// flat-fee and currency cells turn red, the percent cell does not. The deposit-bound cells
    /// turn red only when the whole row has no common match or its currency has no common settings.
    /// </summary>
    private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      var transactionFeeSettings = (BLTransactionFeeSettings) gridView.GetRow(e.RowHandle);

      if (transactionFeeSettings == null)
      {
        return;
      }

      if (bean.PlayerLogin != null)
      {
        var changed = false;

        if (bean.CommonFeeSettings.ContainsKey(transactionFeeSettings.CurrencyCode))
        {
          var commonFeeSettings = bean.CommonFeeSettings[transactionFeeSettings.CurrencyCode];
          var commonFeeSetting = FindCommonFee(transactionFeeSettings, commonFeeSettings);

          if (commonFeeSetting == null)
          {
            changed = true;
          }
          else if (e.Column == currencyGridColumn)
          {
            changed = transactionFeeSettings.FlatFee != commonFeeSetting.FlatFee ||
                      transactionFeeSettings.PercentFee != commonFeeSetting.PercentFee ||
                      transactionFeeSettings.MinFee != commonFeeSetting.MinFee ||
                      transactionFeeSettings.MaxFee != commonFeeSetting.MaxFee;
          }
          else if (e.Column == flatFeeGridColumn)
          {
            changed = transactionFeeSettings.FlatFee != commonFeeSetting.FlatFee;
          }
          else if (e.Column == feePercentGridColumn)
          {
            changed = transactionFeeSettings.PercentFee != commonFeeSetting.PercentFee;
          }
          else if (e.Column == minFeeAmountGridColumn)
          {
            changed = transactionFeeSettings.MinFee != commonFeeSetting.MinFee;
          }
          else if (e.Column == maxFeeAmountgridColumn)
          {
            changed = transactionFeeSettings.MaxFee != commonFeeSetting.MaxFee;
          }
        }
        else
        {
          changed = true;
        }

        // Color.Empty clears the red, so a cell styled earlier does not keep it.
        e.Appearance.ForeColor = changed ? UserColors.getColorById(UserColors.RED) : Color.Empty;
      }
      else
      {
        // In common mode only the currency cell is styled: gray when that currency is disabled.
        if (e.Column == currencyGridColumn && !transactionFeeSettings.CurrencyEnabled)
        {
          e.Appearance.ForeColor = UserColors.getColorById(UserColors.GRAY);
        }
      }
    }

    /// <summary>
    /// Both buttons stay disabled until UpdateGUIAfterReset reports the outcome.
    /// </summary>
    private void resetSimpleButton_Click(object sender, EventArgs e)
    {
      EnableSaveAndReset(false);
      bean.Reset?.Invoke();
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
      // Clears errors left from the previous attempt before validating again.
      if (gridView.HasColumnErrors)
      {
        gridView.ClearColumnErrors();
      }

      bean.DeletePersonalSettings = deletePersonalSettingsControl.DeletePersonalSettings;

      var validationResult = bean.Validate?.Invoke();

      // A null result means validation passed.
      if (validationResult != null)
      {
        for (int i = 0; i < gridView.RowCount; i++)
        {
          // GetRow returns object, so this is a reference comparison with the row instance the
          // bean reported.
          if (gridView.GetRow(i) == validationResult.TransactionFeeSettings)
          {
            // Converts the loop index into a row handle so the offending row gets focus before its
            // column error is set.
            gridView.FocusedRowHandle = gridView.GetVisibleRowHandle(i);

            switch (validationResult.ErrorType)
            {
              case EditFeesBean.ErrorType.LowerBound:
                gridView.SetColumnError(minDepositAmountGridColumn, DEPOSIT_RANGE_ERROR);
                break;
              case EditFeesBean.ErrorType.UpperBound:
                gridView.SetColumnError(maxDepositAmountGridColumn, DEPOSIT_RANGE_ERROR);
                break;
              case EditFeesBean.ErrorType.FeeRange:
                // FeeRange marks the max fee column: max fee must exceed min fee.
                gridView.SetColumnError(maxFeeAmountgridColumn, string.Format(RANGE_ERROR, maxFeeAmountgridColumn.Caption, minFeeAmountGridColumn.Caption));
                break;
              case EditFeesBean.ErrorType.FlatFee:
                // FlatFee also marks the max fee column, this time against the flat fee caption.
                gridView.SetColumnError(maxFeeAmountgridColumn,
                                        string.Format(RANGE_ERROR,
                                                      maxFeeAmountgridColumn.Caption,
                                                      flatFeeGridColumn.Caption));
                break;
              default:
                // Any error type not handled above throws here.
                throw new ArgumentOutOfRangeException();
            }

            // Returns without saving while a validation error is shown.
            return;
          }
        }
      }

      // Disables both buttons before saving; UpdateGUIAfterSaving re-enables only Save.
      EnableSaveAndReset(false);
      bean.Save?.Invoke();
    }

    /// <summary>
    /// Acts on the focused row, which the bean then removes; the refresh makes the grid drop it.
    /// </summary>
    private void deleteRepositoryItemButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
      var transactionFeeSetting = (BLTransactionFeeSettings) gridView.GetRow(gridView.FocusedRowHandle);
      bean.DeleteRange?.Invoke(transactionFeeSetting);
      gridControl.RefreshDataSource();
    }

    #endregion Event methods

    #region Designer

    private IContainer components;
    private GroupControl groupControl;
    private SimpleButton saveButton;
    private SimpleButton closeButton;
    private DevExpress.XtraGrid.GridControl gridControl;
    private GridView gridView;
    private LabelControl lastChangedTextLabelControl;
    private SimpleButton addRangeSimpleButton;
    private ComboBoxEdit currencyComboBoxEdit;
    private LabelControl operationTypeLabelControl;
    private LabelControl paymentSystemsLabelControl;
    private ComboBoxEdit operationTypeComboBoxEdit;
    private ComboBoxEdit paymentSystemsComboBoxEdit;
    private LabelControl lastChangedLabelControl;
    private GridColumn currencyGridColumn;
    private GridColumn minDepositAmountGridColumn;
    private GridColumn maxDepositAmountGridColumn;
    private GridColumn flatFeeGridColumn;
    private GridColumn feePercentGridColumn;
    private GridColumn minFeeAmountGridColumn;
    private GridColumn maxFeeAmountgridColumn;
    private RepositoryItemTextEdit depositRepositoryItemTextEdit;
    private RepositoryItemSpinEdit percentRepositoryItemTextEdit;
    private GridColumn deleteGridColumn;
    private FlowLayoutPanel flowLayoutPanel;
    private RepositoryItemButtonEdit deleteRepositoryItemButtonEdit;
    private RepositoryItemTextEdit feeRepositoryItemTextEdit;
    private SimpleButton resetSimpleButton;
    private DeletePersonalSettingsControl deletePersonalSettingsControl;

    /// <summary>
    /// Disposes the designer's component container, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The min and max fee columns reuse the deposit editor; only the flat fee
    /// column uses the fee editor.
    /// </summary>
    private void InitializeComponent()
    {
      groupControl = new GroupControl();
      flowLayoutPanel = new FlowLayoutPanel();
      lastChangedLabelControl = new LabelControl();
      lastChangedTextLabelControl = new LabelControl();
      gridControl = new DevExpress.XtraGrid.GridControl();
      gridView = new GridView();
      currencyGridColumn = new GridColumn();
      minDepositAmountGridColumn = new GridColumn();
      depositRepositoryItemTextEdit = new RepositoryItemTextEdit();
      maxDepositAmountGridColumn = new GridColumn();
      flatFeeGridColumn = new GridColumn();
      feeRepositoryItemTextEdit = new RepositoryItemTextEdit();
      feePercentGridColumn = new GridColumn();
      percentRepositoryItemTextEdit = new RepositoryItemSpinEdit();
      minFeeAmountGridColumn = new GridColumn();
      maxFeeAmountgridColumn = new GridColumn();
      deleteGridColumn = new GridColumn();
      deleteRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
      addRangeSimpleButton = new SimpleButton();
      currencyComboBoxEdit = new ComboBoxEdit();
      operationTypeLabelControl = new LabelControl();
      paymentSystemsLabelControl = new LabelControl();
      operationTypeComboBoxEdit = new ComboBoxEdit();
      paymentSystemsComboBoxEdit = new ComboBoxEdit();
      saveButton = new SimpleButton();
      closeButton = new SimpleButton();
      resetSimpleButton = new SimpleButton();
      deletePersonalSettingsControl = new DeletePersonalSettingsControl();
      ((ISupportInitialize) groupControl).BeginInit();
      groupControl.SuspendLayout();
      flowLayoutPanel.SuspendLayout();
      ((ISupportInitialize) gridControl).BeginInit();
      ((ISupportInitialize) gridView).BeginInit();
      ((ISupportInitialize) depositRepositoryItemTextEdit).BeginInit();
      ((ISupportInitialize) feeRepositoryItemTextEdit).BeginInit();
      ((ISupportInitialize) percentRepositoryItemTextEdit).BeginInit();
      ((ISupportInitialize) deleteRepositoryItemButtonEdit).BeginInit();
      ((ISupportInitialize) currencyComboBoxEdit.Properties).BeginInit();
      ((ISupportInitialize) operationTypeComboBoxEdit.Properties).BeginInit();
      ((ISupportInitialize) paymentSystemsComboBoxEdit.Properties).BeginInit();
      SuspendLayout();
      //
      // groupControl
      //
      groupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      groupControl.Controls.Add(flowLayoutPanel);
      groupControl.Controls.Add(gridControl);
      groupControl.Controls.Add(addRangeSimpleButton);
      groupControl.Controls.Add(currencyComboBoxEdit);
      groupControl.Controls.Add(operationTypeLabelControl);
      groupControl.Controls.Add(paymentSystemsLabelControl);
      groupControl.Controls.Add(operationTypeComboBoxEdit);
      groupControl.Controls.Add(paymentSystemsComboBoxEdit);
      groupControl.Location = new Point(7, 9);
      groupControl.Name = "groupControl";
      groupControl.Size = new Size(709, 209);
      groupControl.TabIndex = 0;
      groupControl.Text = "External transaction fees for players";
      //
      // flowLayoutPanel
      //
      flowLayoutPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      flowLayoutPanel.Controls.Add(lastChangedLabelControl);
      flowLayoutPanel.Controls.Add(lastChangedTextLabelControl);
      flowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
      flowLayoutPanel.Location = new Point(420, 184);
      flowLayoutPanel.Name = "flowLayoutPanel";
      flowLayoutPanel.Size = new Size(282, 17);
      flowLayoutPanel.TabIndex = 7;
      //
      // lastChangedLabelControl
      //
      lastChangedLabelControl.Anchor = AnchorStyles.None;
      lastChangedLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      lastChangedLabelControl.Location = new Point(219, 3);
      lastChangedLabelControl.Name = "lastChangedLabelControl";
      lastChangedLabelControl.Size = new Size(60, 13);
      lastChangedLabelControl.TabIndex = 1;
      lastChangedLabelControl.Text = "lastChanged";
      //
      // lastChangedTextLabelControl
      //
      lastChangedTextLabelControl.Anchor = AnchorStyles.None;
      lastChangedTextLabelControl.Location = new Point(145, 3);
      lastChangedTextLabelControl.Name = "lastChangedTextLabelControl";
      lastChangedTextLabelControl.Size = new Size(68, 13);
      lastChangedTextLabelControl.TabIndex = 0;
      lastChangedTextLabelControl.Text = "Last changed:";
      //
      // gridControl
      //
      gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      gridControl.Location = new Point(8, 54);
      gridControl.MainView = gridView;
      gridControl.Name = "gridControl";
      gridControl.RepositoryItems.AddRange(new RepositoryItem[]
      {
        feeRepositoryItemTextEdit,
        percentRepositoryItemTextEdit,
        deleteRepositoryItemButtonEdit,
        depositRepositoryItemTextEdit
      });
      gridControl.Size = new Size(694, 118);
      gridControl.TabIndex = 4;
      gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
      //
      // gridView
      //
      gridView.Appearance.FocusedCell.BackColor = Color.White;
      gridView.Appearance.FocusedCell.Options.UseBackColor = true;
      gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(214, 220, 227);
      gridView.Appearance.FocusedRow.ForeColor = Color.Black;
      gridView.Appearance.FocusedRow.Options.UseBackColor = true;
      gridView.Appearance.FocusedRow.Options.UseForeColor = true;
      gridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(214, 220, 227);
      gridView.Appearance.HideSelectionRow.ForeColor = Color.Black;
      gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(214, 220, 227);
      gridView.Appearance.SelectedRow.ForeColor = Color.Black;
      gridView.Appearance.SelectedRow.Options.UseBackColor = true;
      gridView.Appearance.SelectedRow.Options.UseForeColor = true;
      gridView.Columns.AddRange(new[]
      {
        currencyGridColumn,
        minDepositAmountGridColumn,
        maxDepositAmountGridColumn,
        flatFeeGridColumn,
        feePercentGridColumn,
        minFeeAmountGridColumn,
        maxFeeAmountgridColumn,
        deleteGridColumn
      });
      gridView.GridControl = gridControl;
      gridView.Name = "gridView";
      gridView.OptionsCustomization.AllowColumnMoving = false;
      gridView.OptionsCustomization.AllowColumnResizing = false;
      gridView.OptionsCustomization.AllowFilter = false;
      gridView.OptionsCustomization.AllowSort = false;
      gridView.OptionsMenu.EnableColumnMenu = false;
      gridView.OptionsMenu.EnableFooterMenu = false;
      gridView.OptionsMenu.EnableGroupPanelMenu = false;
      gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      gridView.OptionsView.ShowGroupPanel = false;
      gridView.RowCellStyle += gridView_RowCellStyle;
      //
      // currencyGridColumn
      //
      currencyGridColumn.AppearanceCell.BackColor = Color.FromArgb(232, 238, 241);
      currencyGridColumn.AppearanceCell.Options.UseBackColor = true;
      currencyGridColumn.Caption = "Currency";
      currencyGridColumn.Name = "currencyGridColumn";
      currencyGridColumn.OptionsColumn.AllowEdit = false;
      currencyGridColumn.OptionsColumn.AllowFocus = false;
      currencyGridColumn.OptionsColumn.ReadOnly = true;
      currencyGridColumn.Visible = true;
      currencyGridColumn.VisibleIndex = 0;
      currencyGridColumn.Width = 58;
      //
      // minDepositAmountGridColumn
      //
      minDepositAmountGridColumn.Caption = "Min deposit amount";
      minDepositAmountGridColumn.ColumnEdit = depositRepositoryItemTextEdit;
      minDepositAmountGridColumn.Name = "minDepositAmountGridColumn";
      minDepositAmountGridColumn.Visible = true;
      minDepositAmountGridColumn.VisibleIndex = 1;
      minDepositAmountGridColumn.Width = 110;
      //
      // depositRepositoryItemTextEdit
      //
      depositRepositoryItemTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      depositRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
      depositRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      depositRepositoryItemTextEdit.AutoHeight = false;
      depositRepositoryItemTextEdit.Name = "depositRepositoryItemTextEdit";
      //
      // maxDepositAmountGridColumn
      //
      maxDepositAmountGridColumn.Caption = "Max deposit amount";
      maxDepositAmountGridColumn.ColumnEdit = depositRepositoryItemTextEdit;
      maxDepositAmountGridColumn.Name = "maxDepositAmountGridColumn";
      maxDepositAmountGridColumn.Visible = true;
      maxDepositAmountGridColumn.VisibleIndex = 2;
      maxDepositAmountGridColumn.Width = 114;
      //
      // flatFeeGridColumn
      //
      flatFeeGridColumn.Caption = "Flat fee";
      flatFeeGridColumn.ColumnEdit = feeRepositoryItemTextEdit;
      flatFeeGridColumn.Name = "flatFeeGridColumn";
      flatFeeGridColumn.Visible = true;
      flatFeeGridColumn.VisibleIndex = 3;
      flatFeeGridColumn.Width = 87;
      //
      // feeRepositoryItemTextEdit
      //
      feeRepositoryItemTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      feeRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
      feeRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      feeRepositoryItemTextEdit.AutoHeight = false;
      feeRepositoryItemTextEdit.Name = "feeRepositoryItemTextEdit";
      //
      // feePercentGridColumn
      //
      feePercentGridColumn.Caption = "Fee percent";
      feePercentGridColumn.ColumnEdit = percentRepositoryItemTextEdit;
      feePercentGridColumn.Name = "feePercentGridColumn";
      feePercentGridColumn.Visible = true;
      feePercentGridColumn.VisibleIndex = 4;
      feePercentGridColumn.Width = 80;
      //
      // percentRepositoryItemTextEdit
      //
      percentRepositoryItemTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      percentRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
      percentRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      percentRepositoryItemTextEdit.AutoHeight = false;
      percentRepositoryItemTextEdit.Name = "percentRepositoryItemTextEdit";
      //
      // minFeeAmountGridColumn
      //
      minFeeAmountGridColumn.Caption = "Min fee amount";
      minFeeAmountGridColumn.ColumnEdit = depositRepositoryItemTextEdit;
      minFeeAmountGridColumn.Name = "minFeeAmountGridColumn";
      minFeeAmountGridColumn.Visible = true;
      minFeeAmountGridColumn.VisibleIndex = 5;
      minFeeAmountGridColumn.Width = 99;
      //
      // maxFeeAmountgridColumn
      //
      maxFeeAmountgridColumn.Caption = "Max fee amount";
      maxFeeAmountgridColumn.ColumnEdit = depositRepositoryItemTextEdit;
      maxFeeAmountgridColumn.Name = "maxFeeAmountgridColumn";
      maxFeeAmountgridColumn.Visible = true;
      maxFeeAmountgridColumn.VisibleIndex = 6;
      maxFeeAmountgridColumn.Width = 99;
      //
      // deleteGridColumn
      //
      deleteGridColumn.Caption = "Delete";
      deleteGridColumn.ColumnEdit = deleteRepositoryItemButtonEdit;
      deleteGridColumn.Name = "deleteGridColumn";
      deleteGridColumn.OptionsColumn.FixedWidth = true;
      deleteGridColumn.OptionsColumn.ShowCaption = false;
      deleteGridColumn.Visible = true;
      deleteGridColumn.VisibleIndex = 7;
      deleteGridColumn.Width = 26;
      //
      // deleteRepositoryItemButtonEdit
      //
      deleteRepositoryItemButtonEdit.AutoHeight = false;
      deleteRepositoryItemButtonEdit.Buttons.AddRange(new[]
      {
        new EditorButton(ButtonPredefines.Delete)
      });
      deleteRepositoryItemButtonEdit.Name = "deleteRepositoryItemButtonEdit";
      deleteRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
      deleteRepositoryItemButtonEdit.ButtonPressed += deleteRepositoryItemButtonEdit_ButtonPressed;
      //
      // addRangeSimpleButton
      //
      addRangeSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      addRangeSimpleButton.Location = new Point(8, 179);
      addRangeSimpleButton.Name = "addRangeSimpleButton";
      addRangeSimpleButton.Size = new Size(80, 23);
      addRangeSimpleButton.TabIndex = 5;
      addRangeSimpleButton.Text = "Add range for";
      addRangeSimpleButton.Click += addRangeSimpleButton_Click;
      //
      // currencyComboBoxEdit
      //
      currencyComboBoxEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      currencyComboBoxEdit.Location = new Point(94, 181);
      currencyComboBoxEdit.Name = "currencyComboBoxEdit";
      currencyComboBoxEdit.Properties.Buttons.AddRange(new[]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      currencyComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      currencyComboBoxEdit.Size = new Size(53, 20);
      currencyComboBoxEdit.TabIndex = 6;
      //
      // operationTypeLabelControl
      //
      operationTypeLabelControl.Location = new Point(313, 30);
      operationTypeLabelControl.Name = "operationTypeLabelControl";
      operationTypeLabelControl.Size = new Size(73, 13);
      operationTypeLabelControl.TabIndex = 2;
      operationTypeLabelControl.Text = "Operation type";
      //
      // paymentSystemsLabelControl
      //
      paymentSystemsLabelControl.Location = new Point(8, 30);
      paymentSystemsLabelControl.Name = "paymentSystemsLabelControl";
      paymentSystemsLabelControl.Size = new Size(84, 13);
      paymentSystemsLabelControl.TabIndex = 0;
      paymentSystemsLabelControl.Text = "Payment systems";
      //
      // operationTypeComboBoxEdit
      //
      operationTypeComboBoxEdit.Location = new Point(392, 27);
      operationTypeComboBoxEdit.Name = "operationTypeComboBoxEdit";
      operationTypeComboBoxEdit.Properties.Buttons.AddRange(new[]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      operationTypeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      operationTypeComboBoxEdit.Size = new Size(157, 20);
      operationTypeComboBoxEdit.TabIndex = 3;
      operationTypeComboBoxEdit.CloseUp += operationTypeComboBoxEdit_CloseUp;
      //
      // paymentSystemsComboBoxEdit
      //
      paymentSystemsComboBoxEdit.Location = new Point(98, 27);
      paymentSystemsComboBoxEdit.Name = "paymentSystemsComboBoxEdit";
      paymentSystemsComboBoxEdit.Properties.Buttons.AddRange(new[]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      paymentSystemsComboBoxEdit.Properties.Sorted = true;
      paymentSystemsComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      paymentSystemsComboBoxEdit.Size = new Size(161, 20);
      paymentSystemsComboBoxEdit.TabIndex = 1;
      paymentSystemsComboBoxEdit.CloseUp += paymentSystemsComboBoxEdit_CloseUp;
      //
      // saveButton
      //
      saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      saveButton.Location = new Point(554, 224);
      saveButton.Name = "saveButton";
      saveButton.Size = new Size(75, 23);
      saveButton.TabIndex = 3;
      saveButton.Text = "Save";
      saveButton.Click += saveButton_Click;
      //
      // closeButton
      //
      closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      closeButton.Location = new Point(635, 224);
      closeButton.Name = "closeButton";
      closeButton.Size = new Size(75, 23);
      closeButton.TabIndex = 4;
      closeButton.Text = "Close";
      closeButton.Click += closeButton_Click;
      //
      // resetSimpleButton
      //
      resetSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      resetSimpleButton.Location = new Point(473, 225);
      resetSimpleButton.Name = "resetSimpleButton";
      resetSimpleButton.Size = new Size(75, 23);
      resetSimpleButton.TabIndex = 2;
      resetSimpleButton.Text = "Reset";
      resetSimpleButton.Click += resetSimpleButton_Click;
      //
      // deletePersonalSettingsControl
      //
      deletePersonalSettingsControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      deletePersonalSettingsControl.DeletePersonalSettings = false;
      deletePersonalSettingsControl.Location = new Point(7, 225);
      deletePersonalSettingsControl.Name = "deletePersonalSettingsControl";
      deletePersonalSettingsControl.Size = new Size(458, 22);
      deletePersonalSettingsControl.TabIndex = 1;
      //
      // EditFeesForm
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(722, 260);
      Controls.Add(deletePersonalSettingsControl);
      Controls.Add(resetSimpleButton);
      Controls.Add(closeButton);
      Controls.Add(saveButton);
      Controls.Add(groupControl);
      MaximizeBox = false;
      Name = "EditFeesForm";
      ShowIcon = false;
      SizeGripStyle = SizeGripStyle.Show;
      Text = "Edit fees";
      TopMost = true;
      Load += EditFeesForm_Load;
      ((ISupportInitialize) groupControl).EndInit();
      groupControl.ResumeLayout(false);
      groupControl.PerformLayout();
      flowLayoutPanel.ResumeLayout(false);
      flowLayoutPanel.PerformLayout();
      ((ISupportInitialize) gridControl).EndInit();
      ((ISupportInitialize) gridView).EndInit();
      ((ISupportInitialize) depositRepositoryItemTextEdit).EndInit();
      ((ISupportInitialize) feeRepositoryItemTextEdit).EndInit();
      ((ISupportInitialize) percentRepositoryItemTextEdit).EndInit();
      ((ISupportInitialize) deleteRepositoryItemButtonEdit).EndInit();
      ((ISupportInitialize) currencyComboBoxEdit.Properties).EndInit();
      ((ISupportInitialize) operationTypeComboBoxEdit.Properties).EndInit();
      ((ISupportInitialize) paymentSystemsComboBoxEdit.Properties).EndInit();
      ResumeLayout(false);
    }

    #endregion Designer
  }
}
