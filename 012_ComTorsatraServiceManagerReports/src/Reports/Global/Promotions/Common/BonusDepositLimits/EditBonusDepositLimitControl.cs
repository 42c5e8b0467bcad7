/*
 * Shows one currency row of a limit editor: a label, an amount box and, for currencies other than
 * the default, a checkbox. The default-currency row raises AmountChanged whenever its amount
 * changes. Each other row receives that amount through UpdateAmount and, while its box is
 * unchecked, fills in a converted, read-only value. A row reports a CurrencyMoney only when its
 * box is checked and holds an amount, so converted values stay out of the result.
 * SetValidationProvider must run before Init, because unchecking the box during Init clears errors
 * through the provider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
  internal class EditBonusDepositLimitControl : XtraUserControl
  {
    /// <summary>
    /// Holds currency names, the default code, exchange values and the operation type. Init sets
    /// it, and every later handler reads it.
    /// </summary>
    private CurrenciesBean bean;
    /// <summary>
    /// Last amount passed to UpdateAmount, kept so that toggling the checkbox can recompute the
    /// converted value.
    /// </summary>
    private decimal? defaultValue;
    private DXValidationProvider validationProvider;
    private BonusDepositLimitType limitType;

    /// <summary>
    /// Raised only by the default-currency row, with its new amount or null.
    /// </summary>
    public Action<decimal?> AmountChanged;

    /// <summary>
    /// The single-placeholder tooltips are for the default row and get its code. The
    /// two-placeholder ones below are for other rows and get the row's code and then the default
    /// code.
    /// </summary>
    private const string MIN_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP = "{0} deposits will not be limited.\nTo limit deposits, please enter min deposit amount";
    private const string MAX_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP = "{0} deposits will not be limited.\nTo limit deposits, please enter max deposit amount";
    private const string MAX_BONUS_DEFAULT_CURRENCY_TOOLTIP = "{0} bonuses will not be limited.\nTo limit bonuses, please enter max bonus amount";
    private const string MIN_BET_DEFAULT_CURRENCY_TOOLTIP = "{0} bets will not be limited.\nTo limit bets, please enter min bet amount";
    private const string MIN_DEPOSIT_CURRENCY_TOOLTIP = "{0} deposit will not be limited.\nTo limit deposits, please check the box and enter min deposit amount manually\nor fill in the min deposit amount for default currency ({1})";
    private const string MAX_DEPOSIT_CURRENCY_TOOLTIP = "{0} deposit will not be limited.\nTo limit deposits, please check the box and enter max deposit amount manually\nor fill in the max deposit amount for default currency ({1})";
    private const string MAX_BONUS_CURRENCY_TOOLTIP = "{0} bonuses will not be limited.\nTo limit bonuses, please check the box and enter max bonus amount manually\nor fill in the max bonus amount for default currency ({1})";
    private const string MIN_BET_CURRENCY_TOOLTIP = "{0} bets will not be limited.\nTo limit bets, please check the box and enter min bet amount manually\nor fill in the min bet amount for default currency ({1})";
    private CurrencyCode currency;


    public EditBonusDepositLimitControl()
    {
      this.InitializeComponent();
      // The row starts with the checkbox hidden and a zero amount; Init later overwrites both.
      this.ShowCurrencyCheckEdit(false);
      this.amountTextEdit.SetTextEditMask(LocalValidityMasks.Currency, true, true);
      this.Value = 0M;
    }

    public void SetValidationProvider(DXValidationProvider validationProvider)
    {
      this.validationProvider = validationProvider;

      // Every row in the form shares one provider, so the form's Validate on save covers all
      // amount boxes.
      validationProvider.SetValidationRule(amountTextEdit, new PositiveValidationRule());
    }

    public void Init(CurrenciesBean bean, CurrencyCode currency, decimal? value, BonusDepositLimitType limitType)
    {
      this.bean = bean;
      this.limitType = limitType;
      this.currency = currency;
      labelControl.Text = String.Format("{0} ({1})", currency, bean.CurrencyNames[currency]);

      // The default row keeps the designer's checked state (EditValue true) with the box hidden,
      // so its CurrencyMoney returns any entered amount. It broadcasts edits instead of validating
      // when focus leaves.
      if (currency.Equals(bean.DefaultCurrencyCode))
      {
        this.ShowCurrencyCheckEdit(false);
        this.amountTextEdit.EditValueChanged += this.amountTextEdit_EditValueChanged;
      }
      else
      {
        this.amountTextEdit.Validated += this.amountTextEdit_Validated;
        this.ShowCurrencyCheckEdit(true);
        // The designer starts the box checked, so a null value flips it here and fires
        // checkEdit_CheckedChanged. That locks the amount box and calls UpdateAmount while
        // defaultValue is still null.
        this.CurrencyChecked = value != null;
      }

      if (bean.OperationType == OperationType.View)
      {
        this.currencyCheckEdit.ReadOnly = true;
        this.amountTextEdit.ReadOnly = true;
      }

      // Set last: for the default row, a changed value fires amountTextEdit_EditValueChanged and
      // so pushes the starting amount to the other rows.
      this.Value = value;
    }

    private void ShowCurrencyCheckEdit(bool show)
    {
      this.currencyCheckEdit.Visible = show;
    }

    private bool CurrencyChecked
    {
      get { return this.currencyCheckEdit.Checked; }
      set { this.currencyCheckEdit.Checked = value; }
    }

    private decimal? Value
    {
      get { return (decimal?)this.amountTextEdit.EditValue; }
      set
      {
        this.amountTextEdit.EditValue = value;
      }
    }

    public CurrencyMoney? CurrencyMoney
    {
      get
      {
        if (this.CurrencyChecked)
        {
          if (this.Value != null)
          {
            return new CurrencyMoney(this.Value.Value, this.currency);
          }
        }

        return null;
      }
    }
    
    /// <summary>
    /// Called with the default row's amount. Only an unchecked row is rewritten; a checked row
    /// keeps its manual amount and only has its tooltip cleared.
    /// </summary>
    public void UpdateAmount(decimal? value)
    {
      this.defaultValue = value;

      if (!this.CurrencyChecked)
      {
        // Example: if ExchangesDictionary holds 4 for this currency, the rate is 0.25, and a
        // default amount of 100 becomes 25 before truncation to two places.
        decimal rate = decimal.One / bean.ExchangesDictionary[currency];

        if (this.defaultValue.HasValue)
        {
          this.Value = NumericUtils.TruncateTo2DecimalPlaces(rate * this.defaultValue.Value);
          this.amountTextEdit.ToolTip = string.Empty;
        }
        else
        {
          // With no default amount there is nothing to convert, so the row empties and the tooltip
          // explains how to set a limit.
          this.Value = null;
          string tooltipFormat;
          switch (limitType)
          {
            case BonusDepositLimitType.MinDeposit:
              tooltipFormat = MIN_DEPOSIT_CURRENCY_TOOLTIP;
              break;
            case BonusDepositLimitType.MaxDeposit:
              tooltipFormat = MAX_DEPOSIT_CURRENCY_TOOLTIP;
              break;
            case BonusDepositLimitType.MaxBonus:
              tooltipFormat = MAX_BONUS_CURRENCY_TOOLTIP;
              break;
            case BonusDepositLimitType.MinBet:
              tooltipFormat = MIN_BET_CURRENCY_TOOLTIP;
              break;
            default:
              // Any limit type outside the four handled ones throws.
              throw new ArgumentOutOfRangeException();
          }
          this.amountTextEdit.ToolTip = String.Format(tooltipFormat, currency, bean.DefaultCurrencyCode);
        }
      }
      else
      {
        this.amountTextEdit.ToolTip = string.Empty;
      }
    }


    /// <summary>
    /// Checking the box unlocks manual entry. Unchecking clears any validation error, locks the box
    /// and recomputes the converted amount from the stored default.
    /// </summary>
    private void checkEdit_CheckedChanged(object sender, EventArgs e)
    {
      if (this.CurrencyChecked)
      {
        this.amountTextEdit.ReadOnly = false;
      }
      else
      {
        this.validationProvider.RemoveControlError(this.amountTextEdit);
        this.amountTextEdit.ReadOnly = true;
      }

      this.UpdateAmount(defaultValue);
    }

    /// <summary>
    /// Runs only for the default row. After refreshing the tooltip, it passes the amount, possibly
    /// null, on to every subscribed row.
    /// </summary>
    private void amountTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      string tooltip;
      if (this.Value.HasValue)
      {
        tooltip = string.Empty;
      }
      else
      {
        switch (limitType)
        {
          case BonusDepositLimitType.MinDeposit:
            tooltip = MIN_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP;
            break;
          case BonusDepositLimitType.MaxDeposit:
            tooltip = MAX_DEPOSIT_DEFAULT_CURRENCY_TOOLTIP;
            break;
          case BonusDepositLimitType.MaxBonus:
            tooltip = MAX_BONUS_DEFAULT_CURRENCY_TOOLTIP;
            break;
          case BonusDepositLimitType.MinBet:
            tooltip = MIN_BET_DEFAULT_CURRENCY_TOOLTIP;   
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
      this.amountTextEdit.ToolTip = String.Format(tooltip, bean.DefaultCurrencyCode);

      this.AmountChanged?.Invoke(this.Value);
    }

    /// <summary>
    /// Runs only for non-default rows and checks the amount against the provider's rule as soon as
    /// focus leaves the box.
    /// </summary>
    private void amountTextEdit_Validated(object sender, EventArgs e)
    {
      this.validationProvider.Validate((Control)sender);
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
      this.currencyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.currencyCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // currencyCheckEdit
      // 
      this.currencyCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.currencyCheckEdit.EditValue = true;
      this.currencyCheckEdit.Location = new System.Drawing.Point(161, 3);
      this.currencyCheckEdit.Name = "currencyCheckEdit";
      this.currencyCheckEdit.Properties.Caption = "";
      this.currencyCheckEdit.Size = new System.Drawing.Size(18, 19);
      this.currencyCheckEdit.TabIndex = 1;
      this.currencyCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
      // 
      // amountTextEdit
      // 
      this.amountTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.amountTextEdit.Location = new System.Drawing.Point(185, 2);
      this.amountTextEdit.Name = "amountTextEdit";
      this.amountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.amountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.amountTextEdit.Size = new System.Drawing.Size(89, 20);
      this.amountTextEdit.TabIndex = 2;
      // 
      // labelControl
      // 
      this.labelControl.Location = new System.Drawing.Point(3, 3);
      this.labelControl.Name = "labelControl";
      this.labelControl.Size = new System.Drawing.Size(42, 13);
      this.labelControl.TabIndex = 0;
      this.labelControl.Text = "currency";
      // 
      // EditBonusDepositLimitControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelControl);
      this.Controls.Add(this.amountTextEdit);
      this.Controls.Add(this.currencyCheckEdit);
      this.Name = "EditBonusDepositLimitControl";
      this.Size = new System.Drawing.Size(277, 24);
      ((System.ComponentModel.ISupportInitialize)(this.currencyCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.CheckEdit currencyCheckEdit;
    private DevExpress.XtraEditors.TextEdit amountTextEdit;
    private DevExpress.XtraEditors.LabelControl labelControl;
  }
}
