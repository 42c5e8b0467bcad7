/*
 * Builds a dialog that edits one kind of per-currency limit: min deposit, max deposit, max bonus
 * or min bet. The constructor adds one row control per non-default currency to the layout group
 * and wires the fixed default row's AmountChanged to each row's UpdateAmount. It initialises the
 * default row last, so the default row's starting amount reaches every row. On save, all rows are
 * validated, the non-null CurrencyMoney values are collected with the default currency first, and
 * the Save callback receives the list. In view mode the save button is hidden and Cancel reads
 * Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
  internal class EditBonusDepositLimitsForm : BaseForm
  {

    private const string NOTE = "By default limits for all currency calculates automatically by conversion from {0}." +
                                     "\nPlease check the appropriate box to manually set limit for specific currency";
    private const string MAX_BONUS_AMOUNT = "Max bonus amount";
    private const string MIN_DEPOSIT_AMOUNT_LIMITS = "Min deposit amount limits";
    private const string MAX_DEPOSIT_AMOUNT_LIMITS = "Max deposit amount limits";
    private const string MINIMUM_BET_PER_ROUND = "Minimum bet per round";
    private const string SET_MAX_BONUS = "Set max bonus";
    private const string SET_DEPOSIT_LIMITS = "Set deposit limits";
    private const string SET_MIN_BET = "Set min bet";

    private readonly CurrenciesBean bean;
    private readonly BonusDepositLimitType limitType;


    /// <summary>
    /// Called with the collected limits just before the form closes; rows that are unchecked or
    /// empty are left out.
    /// </summary>
    public Action<IReadOnlyList<CurrencyMoney>> Save;

    
    /// <summary>
    /// Private, so callers go through the public constructor, which chains here for designer setup
    /// and the bar manager.
    /// </summary>
    private EditBonusDepositLimitsForm()
    {
      this.InitializeComponent();
      this.IncludeBarManager();
    }

    public EditBonusDepositLimitsForm
      (
        CurrenciesBean bean, 
        IDictionary<CurrencyCode, CurrencyMoney> limits,
        BonusDepositLimitType limitType
      )
      : this()
    {
      this.bean = bean;
      this.limitType = limitType;

      CurrencyCode defaultCurrency = bean.DefaultCurrencyCode;

      // The default currency is skipped because it has its own fixed row in the designer layout.
      foreach (CurrencyCode currency in bean.CurrencyNames.Keys)
      {
        if (!currency.Equals(defaultCurrency))
        {
          EditBonusDepositLimitControl control = new EditBonusDepositLimitControl();
          // The provider is set before Init, since Init may uncheck the row and clear errors
          // through it.
          control.SetValidationProvider(this.dxValidationProvider);
          this.defaultBonusDepositLimitControl.AmountChanged += control.UpdateAmount;

          decimal? value = GetValue(limits, currency);
          control.Init(bean, currency, value, limitType);
          this.AddItem(control);
        }
      }

      decimal? defaultValue = GetValue(limits, defaultCurrency);
      defaultBonusDepositLimitControl.Init(bean, defaultCurrency, defaultValue, limitType);

      if (bean.OperationType == OperationType.View)
      {
        this.saveSimpleButton.Visible = false;
        this.cancelSimpleButton.Text = "Close";
      }
    }

    /// <summary>
    /// A currency with no entry gives null, which leaves a non-default row unchecked and its amount
    /// derived from the default.
    /// </summary>
    private static decimal? GetValue(IDictionary<CurrencyCode, CurrencyMoney> limits, CurrencyCode currency)
    {
      if (limits.ContainsKey(currency))
      {
        return limits[currency].Value;
      }
      else
      {
        return null;
      }
    }

    private void AddItem(Control control)
    {
      LayoutControlItem layoutControlItem = new LayoutControlItem();
      // The item count before adding gives each row a unique name: the first row gets layoutItem0
      // and control0, the next layoutItem1 and control1.
      int itemCount = layoutControlGroup.Items.Count;
      layoutControlItem.Name = "layoutItem" + itemCount;
      control.Name = "control" + itemCount;

      // The height is pinned and the width may grow to three times its start. With the designer
      // size of 277 by 24, a row stays between 277 and 831 pixels wide at 24 high.
      control.MinimumSize = new Size(control.Width, control.Height);
      control.MaximumSize = new Size(3 * control.Width, control.Height);

      layoutControlItem.Control = control;
      layoutControlItem.TextVisible = false;
      layoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
      layoutControlItem.TrimClientAreaToControl = true;
      layoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;

      this.layoutControlGroup.AddItem(layoutControlItem);
    }

    /// <summary>
    /// Titles depend on limit type and mode, and both deposit types share one window title.
    /// </summary>
    private void EditCurrenciesListForm_Load(object sender, EventArgs e)
    {
      this.noteLabelControl.Text = String.Format(NOTE, this.bean.DefaultCurrencyCode);

      bool viewMode = bean.OperationType == OperationType.View;

      switch (limitType)
      {
        case BonusDepositLimitType.MinDeposit:
          this.groupControl.Text = MIN_DEPOSIT_AMOUNT_LIMITS;
          this.Text = viewMode ? "View deposit limits" : SET_DEPOSIT_LIMITS;
          break;
        case BonusDepositLimitType.MaxDeposit:
          this.groupControl.Text = MAX_DEPOSIT_AMOUNT_LIMITS;
          this.Text = viewMode ? "View deposit limits" : SET_DEPOSIT_LIMITS;
          break;
        case BonusDepositLimitType.MaxBonus:
          this.groupControl.Text = MAX_BONUS_AMOUNT;
          this.Text = viewMode ? "View max bonus" : SET_MAX_BONUS;
          break;
        case BonusDepositLimitType.MinBet:
          this.groupControl.Text = MINIMUM_BET_PER_ROUND;
          this.Text = viewMode ? "View min bet" : SET_MIN_BET;
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      // The loaded size becomes the smallest the user can shrink the form to.
      this.MinimumSize = new Size(this.Width, this.Height);
    }

    private void cancelSimpleButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void saveSimpleButton_Click(object sender, EventArgs e)
    {
      // Validates every box registered with the shared provider, skipping hidden ones. Any failure
      // keeps the form open with nothing saved.
      bool isValid = dxValidationProvider.Validate();
      if (!isValid)
      {
        return;
      }

      List<CurrencyMoney> list = new List<CurrencyMoney>(layoutControlGroup.Items.Count);
      // The default row goes first; its hidden checkbox stays checked, so any entered amount is
      // included.
      CurrencyMoney? defaultCurrencyMoney = defaultBonusDepositLimitControl.CurrencyMoney;
      if (defaultCurrencyMoney != null)
      {
        list.Add(defaultCurrencyMoney.Value);
      }

      foreach (var item in layoutControlGroup.Items)
      {
        // Every item in the group is a row added by AddItem, which is what this cast relies on.
        EditBonusDepositLimitControl control = (EditBonusDepositLimitControl) ((DevExpress.XtraLayout.LayoutControlItem)item).Control;
        CurrencyMoney? currencyMoney = control.CurrencyMoney;
        if (currencyMoney != null)
        {
          list.Add(currencyMoney.Value);
        }
      }

      // Save may be unset; the form closes either way.
      Save?.Invoke(list);
      this.Close();
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupControl = new DevExpress.XtraEditors.GroupControl();
      this.defaultBonusDepositLimitControl = new EditBonusDepositLimitControl();
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.noteLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
      this.groupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // groupControl
      // 
      this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupControl.Controls.Add(this.defaultBonusDepositLimitControl);
      this.groupControl.Controls.Add(this.layoutControl);
      this.groupControl.Controls.Add(this.noteLabelControl);
      this.groupControl.Location = new System.Drawing.Point(12, 12);
      this.groupControl.Name = "groupControl";
      this.groupControl.Size = new System.Drawing.Size(376, 256);
      this.groupControl.TabIndex = 0;
      this.groupControl.Text = "Max bonus amount";
      // 
      // defaultBonusDepositLimitControl
      // 
      this.defaultBonusDepositLimitControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.defaultBonusDepositLimitControl.Location = new System.Drawing.Point(1, 25);
      this.defaultBonusDepositLimitControl.Name = "defaultBonusDepositLimitControl";
      this.defaultBonusDepositLimitControl.Size = new System.Drawing.Size(374, 24);
      this.defaultBonusDepositLimitControl.TabIndex = 0;
      // 
      // layoutControl
      // 
      this.layoutControl.AllowCustomization = false;
      this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.layoutControl.Location = new System.Drawing.Point(2, 109);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.Root = this.layoutControlGroup;
      this.layoutControl.Size = new System.Drawing.Size(373, 144);
      this.layoutControl.TabIndex = 2;
      this.layoutControl.Text = "layoutControl1";
      // 
      // layoutControlGroup
      // 
      this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
      this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup.GroupBordersVisible = false;
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = "layoutControlGroup";
      this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup.Size = new System.Drawing.Size(373, 144);
      this.layoutControlGroup.Text = "layoutControlGroup";
      this.layoutControlGroup.TextVisible = false;
      // 
      // noteLabelControl
      // 
      this.noteLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.noteLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.noteLabelControl.Enabled = false;
      this.noteLabelControl.Location = new System.Drawing.Point(37, 52);
      this.noteLabelControl.Name = "noteLabelControl";
      this.noteLabelControl.Size = new System.Drawing.Size(335, 52);
      this.noteLabelControl.TabIndex = 1;
      this.noteLabelControl.Text = "By default limits for all currency calculates automatically by conversion from {0}.\nPlease check the appropriate box to manually set limit for specific currency";
      // 
      // saveSimpleButton
      // 
      this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.saveSimpleButton.Location = new System.Drawing.Point(232, 278);
      this.saveSimpleButton.Name = "saveSimpleButton";
      this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
      this.saveSimpleButton.TabIndex = 1;
      this.saveSimpleButton.Text = "Save";
      this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
      // 
      // cancelSimpleButton
      // 
      this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelSimpleButton.Location = new System.Drawing.Point(313, 278);
      this.cancelSimpleButton.Name = "cancelSimpleButton";
      this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
      this.cancelSimpleButton.TabIndex = 2;
      this.cancelSimpleButton.Text = "Cancel";
      this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
      // 
      // dxValidationProvider
      // 
      this.dxValidationProvider.ValidateHiddenControls = false;
      // 
      // EditBonusDepositLimitsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(400, 313);
      this.Controls.Add(this.cancelSimpleButton);
      this.Controls.Add(this.saveSimpleButton);
      this.Controls.Add(this.groupControl);
      this.Name = "EditBonusDepositLimitsForm";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Set max bonus";
      this.Load += new System.EventHandler(this.EditCurrenciesListForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
      this.groupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.GroupControl groupControl;
    private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
    private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
    private DevExpress.XtraEditors.LabelControl noteLabelControl;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    /// <summary>
    /// Fixed row for the default currency, placed above the note and the layout of other rows.
    /// </summary>
    private EditBonusDepositLimitControl defaultBonusDepositLimitControl;
    /// <summary>
    /// Shared by all rows; hidden controls are excluded from its validation.
    /// </summary>
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
  }
}
