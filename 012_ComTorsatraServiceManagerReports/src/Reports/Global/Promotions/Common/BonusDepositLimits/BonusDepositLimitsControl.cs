/*
 * Shows per-currency deposit limits as one bordered HTML label beside an Edit button, which reads
 * View in view mode and opens an editor form. Limits are kept in a dictionary keyed by currency.
 * When a default-currency limit exists, every other known currency without its own limit is shown
 * with a value converted through its exchange rate, in gray. Init must supply the bean before
 * SetLimits or the button is used, because both read it. Edits saved in the form come back through
 * SetLimits and then the bean's change callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
  internal class BonusDepositLimitsControl : XtraUserControl
  {
    private CurrenciesBean bean;
    /// <summary>
    /// Holds only the limits that were actually set. Converted values are never stored here, so
    /// Limits returns just these.
    /// </summary>
    private readonly IDictionary<CurrencyCode, CurrencyMoney> settedLimits;
    private BonusDepositLimitType limitType;
    private IContainer components;
    private LabelControl limitsLabelControl;
    private TableLayoutPanel tableLayoutPanel;
    private SimpleButton editSimpleButton;

    public BonusDepositLimitsControl()
    {
      InitializeComponent();

      limitsLabelControl.Visible = false;

      settedLimits = new Dictionary<CurrencyCode, CurrencyMoney>();
    }

    public void Init(CurrenciesBean bean, BonusDepositLimitType limitType)
    {
      this.bean = bean;
      this.limitType = limitType;

      if (bean.OperationType == OperationType.View)
      {
        editSimpleButton.Text = "View";
      }
    }

    public void Init(CurrenciesBean bean, IReadOnlyList<CurrencyMoney> limits, BonusDepositLimitType limitType)
    {
      Init(bean, limitType);

      SetLimits(limits);
    }

    public IReadOnlyList<CurrencyMoney> Limits => settedLimits.Values.ToList();

    /// <summary>
    /// Entries are added in display order: the default currency first, then the other set limits,
    /// then converted values for the currencies still missing. Conversions happen only when the
    /// default currency has a limit.
    /// </summary>
    private IDictionary<CurrencyCode, decimal> GetSortedLimits()
    {
      CurrencyCode defaultCurrencyCode = bean.DefaultCurrencyCode;
      var ret = new Dictionary<CurrencyCode, decimal>();

      if (settedLimits.ContainsKey(defaultCurrencyCode))
      {
        ret.Add(defaultCurrencyCode, settedLimits[defaultCurrencyCode].Value);
      }

      foreach (KeyValuePair<CurrencyCode, CurrencyMoney> pair in settedLimits)
      {
        CurrencyCode currencyCode = pair.Key;

        if (!currencyCode.Equals(defaultCurrencyCode))
        {
          CurrencyMoney currencyMoney = pair.Value;
          ret.Add(currencyCode, currencyMoney.Value);
        }
      }

      if (settedLimits.ContainsKey(defaultCurrencyCode))
      {
        foreach (CurrencyCode currencyCode in bean.CurrencyNames.Keys)
        {
          if (!ret.ContainsKey(currencyCode))
          {
            // A missing currency gets the default limit divided by its rate, then passed through
            // NumericUtils.TruncateTo2DecimalPlaces; for example, 100 at rate 4 gives 25. A
            // currency absent from ExchangesDictionary throws KeyNotFoundException, and a zero
            // rate throws DivideByZeroException.
            decimal rate = bean.ExchangesDictionary[currencyCode];
            decimal convertedLimit = NumericUtils.TruncateTo2DecimalPlaces(settedLimits[defaultCurrencyCode].Value / rate);
            ret.Add(currencyCode, convertedLimit);
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Replaces all stored limits, and null or an empty list hides the label. A duplicate currency
    /// code throws ArgumentException from Dictionary.Add, after the earlier entries have already
    /// been stored.
    /// </summary>
    public void SetLimits(IReadOnlyList<CurrencyMoney> limits)
    {
      settedLimits.Clear();

      if (limits != null && limits.Any())
      {
        foreach (CurrencyMoney limit in limits)
        {
          settedLimits.Add(limit.CurrencyCode, limit);
        }

        IDictionary<CurrencyCode, decimal> sortedLimits = GetSortedLimits();
        var currencyMoneyStringLimits = new List<string>(sortedLimits.Count);
        var currencyStringLimits = new List<string>(sortedLimits.Count);

        foreach (KeyValuePair<CurrencyCode, decimal> pair in sortedLimits)
        {
          CurrencyCode currencyCode = pair.Key;
          decimal amount = pair.Value;
          var currencyMoney = new CurrencyMoney(amount, currencyCode);

          // The label uses CurrencyMoney formatting with the bean's provider. The tooltip uses N
          // formatting plus the currency code, one currency per line.
          string currencyMoneyStr = currencyMoney.ToString(bean.FormatProvider);
          currencyMoneyStringLimits.Add(ColorString(currencyCode, currencyMoneyStr));

          var currencyStr = $"{amount:N} {currencyCode}";
          currencyStringLimits.Add(ColorString(currencyCode, currencyStr));
        }

        limitsLabelControl.Visible = true;
        limitsLabelControl.Text = StringUtils.GetCommaSeparatedString(currencyMoneyStringLimits);
        limitsLabelControl.ToolTip = StringUtils.GetSeparatedString(currencyStringLimits, "\n");

        return;
      }

      limitsLabelControl.Visible = false;
    }

    private string ColorString(CurrencyCode currency, string str)
    {
      // The gray markup renders only because AllowHtmlString is enabled on the label.
      return settedLimits.ContainsKey(currency) ? str : $"<color=gray>{str}</color>";
    }

    /// <summary>
    /// Each click creates a new form that receives this control's own dictionary, not a snapshot.
    /// On save, this control is updated first and the bean is notified second, following the
    /// subscription order.
    /// </summary>
    private void editSimpleButton_Click(object sender, EventArgs e)
    {
      var form = new EditBonusDepositLimitsForm(bean, settedLimits, limitType);

      form.Save += SetLimits;
      form.Save += bean.OnLimitsChanged;
      form.Show(this);
    }

    private void BonusDepositLimitsControl_SizeChanged(object sender, EventArgs e)
    {
      // Limits the label width to the space left beside the button and both margins, so long text
      // ends in an ellipsis instead of pushing the button out. A height of 0 leaves the height
      // unlimited.
      var labelWidth = Width - editSimpleButton.Width - editSimpleButton.Margin.Horizontal -
                       limitsLabelControl.Margin.Horizontal;
      limitsLabelControl.MaximumSize = new Size(labelWidth, 0);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      limitsLabelControl = new LabelControl();
      tableLayoutPanel = new TableLayoutPanel();
      editSimpleButton = new SimpleButton();
      tableLayoutPanel.SuspendLayout();
      SuspendLayout();
      //
      // limitsLabelControl
      //
      limitsLabelControl.AllowHtmlString = true;
      limitsLabelControl.Appearance.BackColor = Color.White;
      limitsLabelControl.Appearance.BorderColor = Color.FromArgb(171, 171, 171);
      limitsLabelControl.Appearance.Options.UseBackColor = true;
      limitsLabelControl.Appearance.Options.UseBorderColor = true;
      limitsLabelControl.Appearance.Options.UseTextOptions = true;
      limitsLabelControl.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
      limitsLabelControl.AutoEllipsis = true;
      limitsLabelControl.BorderStyle = BorderStyles.Simple;
      limitsLabelControl.Location = new Point(0, 0);
      limitsLabelControl.Margin = new Padding(0, 0, 3, 0);
      limitsLabelControl.Name = "limitsLabelControl";
      limitsLabelControl.Padding = new Padding(3, 2, 3, 3);
      limitsLabelControl.Size = new Size(57, 20);
      limitsLabelControl.TabIndex = 4;
      limitsLabelControl.Text = "currencies";
      //
      // tableLayoutPanel
      //
      tableLayoutPanel.ColumnCount = 2;
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel.Controls.Add(limitsLabelControl, 0, 0);
      tableLayoutPanel.Controls.Add(editSimpleButton, 1, 0);
      tableLayoutPanel.Dock = DockStyle.Fill;
      tableLayoutPanel.Location = new Point(0, 0);
      tableLayoutPanel.Name = "tableLayoutPanel";
      tableLayoutPanel.RowCount = 1;
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel.Size = new Size(239, 20);
      tableLayoutPanel.TabIndex = 1;
      //
      // editSimpleButton
      //
      editSimpleButton.Location = new Point(63, 0);
      editSimpleButton.Margin = new Padding(3, 0, 0, 0);
      editSimpleButton.Name = "editSimpleButton";
      editSimpleButton.Size = new Size(36, 20);
      editSimpleButton.TabIndex = 5;
      editSimpleButton.Text = "Edit";
      editSimpleButton.Click += editSimpleButton_Click;
      //
      // BonusDepositLimitsControl
      //
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tableLayoutPanel);
      Name = "BonusDepositLimitsControl";
      Size = new Size(190, 20);
      SizeChanged += BonusDepositLimitsControl_SizeChanged;
      tableLayoutPanel.ResumeLayout(false);
      tableLayoutPanel.PerformLayout();
      ResumeLayout(false);
    }
  }
}
