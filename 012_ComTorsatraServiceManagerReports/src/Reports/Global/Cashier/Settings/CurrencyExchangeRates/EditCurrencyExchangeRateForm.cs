/*
 * A WinForms dialog for editing per-currency exchange-rate settings that are held by a bean
 * object. The settings appear in a tree list with one node per settings entry, plus an untagged
 * node for the default system currency. The bean's load, save and rate-update callbacks are
 * marshalled onto the form's thread with Invoke. When focus moves between nodes, the editor values
 * are first written back into the previously focused settings, and then the editors are filled
 * from the newly focused one. Every edit then runs both validation providers, which mark the
 * focused node with an error image and enable or disable Apply.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.DXErrorProvider;
  using DevExpress.XtraTreeList;
  using DevExpress.XtraTreeList.Columns;
  using DevExpress.XtraTreeList.Nodes;
  using Com.Torsatra.ServiceManager.BaseUI;
  using Com.Torsatra.ServiceManager.Helpers;
  using Com.Torsatra.ServiceManager.Reports.Base;
  using Com.Torsatra.ServiceManager.Reports.Common;
  using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
  using Com.Torsatra.ServiceManager.Reports.Common.GUI;
  using Com.Torsatra.ServiceManager.Reports.Properties;
  using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
  using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
  using Com.Torsatra.ServiceManager.Utils;

  internal class EditCurrencyExchangeRateForm : BaseForm
  {
    /// <summary>
    /// The bean supplies the settings list, the default currency and the rate retrievers, and it
    /// runs Save and UpdateRate. It reports back through the three events subscribed in the
    /// constructor.
    /// </summary>
    private readonly CurrencyExchangeRateBean bean;

    /// <summary>
    /// Maps each currency code to true while a rate update started by AutoUpdateRate is waiting for
    /// OnUpdateRateCompleted. ActivateForm seeds every listed code with false, and CanUpdateRateNow
    /// depends on that because the indexer throws for a missing key.
    /// </summary>
    private readonly IDictionary<CurrencyCode, bool> updateRateProcessing =
      new Dictionary<CurrencyCode, bool>();

    private const string DEFAULT_SYSTEM_CURRENCY = "{0} is default system currency.";

    private const string SETTINGS_CAPTION_FORMAT = "{0} ({1})";

    private const string EXAMPLE_RATE_FORMAT = "1 {0} = {1} {2}";

    private const string EXAMPLE_RATE_FACTORS_FORMAT = "({0} {1} = {2} {3})";

    private const string VALIDATION_RULE_ERROR_TEXT = "Buy value must be less or equale to Sell value";

    private const string BUY_FACTOR = "Multiplier to <b>buy</b> {0}:";

    private const string SELL_FACTOR = "Multiplier to <b>sell</b> {0}:";

    /// <summary>
    /// The number of decimal places used when deriving the per-unit rate from the displayed value
    /// and when rounding the example amounts.
    /// </summary>
    private const int PRECISION = 10;

    /// <summary>
    /// The lower bound for rates. It is scaled by the multiplier for the rate editor and divided by
    /// the rate for the buy and sell factors.
    /// </summary>
    private const decimal MIN_DECIMAL = 0.0000000001m;

    /// <summary>
    /// The upper bound, scaled the same way as MIN_DECIMAL.
    /// </summary>
    private const decimal MAX_DECIMAL = 10000000000m;

    private IContainer components;
    private LabelControl defaultCurrencyNoteLabel;
    private SimpleButton closeButton;
    private SimpleButton applyButton;
    private GroupControl currencyListGroupControl;
    private GroupControl currencyGroupControl;
    private Panel editPanel;
    private LabelControl lastUpdatedLabel;
    private LabelControl every24HoursLabel;
    private ComboBoxEdit rateRetriverComboBox;
    private CheckEdit autoUpdateCheckEdit;
    private TextEdit multiplierRateTextEdit;
    private SimpleButton updateNowButton;
    private LabelControl lastUpdatedDateTimeLabel;
    private LabelControl defaultCurrencyCodeLabel;
    private TextEdit rateTextEdit;
    private LabelControl currencyRateCodeLabel;
    private LabelControl exampleRateWithoutMultiplierLabel;
    private TextEdit sellFactorTextEdit;
    private TextEdit buyFactorTextEdit;
    private LabelControl buyFactorLabel;
    private CheckEdit buyAndSellFactorCheckEdit;
    private LabelControl sellFactorLabel;
    private LabelControl defaultCurrencyLabel;
    private TreeList currenciesTreeList;
    private TreeListColumn treeListColumn1;
    private LabelControl exampleBuyFactorLabel;
    private LabelControl exampleSellFactorLabel;
    private Panel buyAndSellFactorPanel;
    private DXValidationProvider dxValidationProviderRate;
    private ImageCollection imageCollection;
    private DXValidationProvider dxValidationProviderBuySell;

    public EditCurrencyExchangeRateForm(CurrencyExchangeRateBean bean)
    {
      this.InitializeComponent();
      // Removes the placeholder "Currency" node that InitializeComponent adds. The real nodes are
      // appended by ActivateForm once the bean reports a successful load.
      this.currenciesTreeList.Nodes.Clear();
      this.bean = bean;
      bean.OnLoadCompleted += this.OnLoadCompleted;
      bean.OnSaveCompleted += this.OnSaveCompleted;
      bean.OnUpdateRateCompleted += this.OnUpdateRateCompleted;
      var validityData = LocalValidityMasks.CurrencyRate;
      this.rateTextEdit.SetTextEditMask(validityData, false, false);
      this.multiplierRateTextEdit.SetTextEditMask(validityData, false, false);
      this.buyFactorTextEdit.SetTextEditMask(validityData, false, false);
      this.sellFactorTextEdit.SetTextEditMask(validityData, false, false);
      this.SetDisplayFormat(this.rateTextEdit);
      this.SetDisplayFormat(this.multiplierRateTextEdit);
      this.SetDisplayFormat(this.buyFactorTextEdit);
      this.SetDisplayFormat(this.sellFactorTextEdit);
      ComboHelper.AddComboDictionaryItems(bean.CurrencyRateRetrivers, this.rateRetriverComboBox);
      // The bounds are passed as lambdas, so they are computed from the current multiplier each
      // time the rule calls them. With multiplier 100, a valid rate is at least 0.00000001 and
      // below 1000000000000.
      var restrictionRuleMax = new LessThanFuncDecimalValidationRule(
        () => this.GetRateRestriction(EditCurrencyExchangeRateForm.MAX_DECIMAL));
      var restrictionRuleMin = new GreateOrEqualeToFuncDecimalValidationRule(
        () => this.GetRateRestriction(EditCurrencyExchangeRateForm.MIN_DECIMAL));
      this.dxValidationProviderRate.SetValidationRule(
        this.multiplierRateTextEdit,
        new PositiveValidationRule());
      this.dxValidationProviderRate.SetValidationRule(
        this.rateTextEdit,
        new ChainValidationRule(
          restrictionRuleMax,
          restrictionRuleMin));
      // Compares the buy editor against the sell editor, so buy must not exceed sell.
      var buyLessThanSellValidationRule = new RangeValidationRule(this.sellFactorTextEdit)
      {
        CompareControlOperator = CompareControlOperator.LessOrEqual,
        ErrorText = VALIDATION_RULE_ERROR_TEXT
      };
      // Each factor is bounded by MIN_DECIMAL/rate and MAX_DECIMAL/rate, which keeps factor times
      // rate inside the same range. With rate 2, a factor must be at least 0.00000000005 and below
      // 5000000000.
      var buyLessOrEqualeToMaxValidationRule = new LessThanFuncDecimalValidationRule(
        () => this.GetBuySellRestriction(EditCurrencyExchangeRateForm.MAX_DECIMAL));
      var buyGreaterOrEqualeToMinValidationRule = new GreateOrEqualeToFuncDecimalValidationRule(
        () => this.GetBuySellRestriction(EditCurrencyExchangeRateForm.MIN_DECIMAL));
      var enabledControlValidationRuleDecorator = new EnabledControlValidationRuleDecorator(
        new ChainValidationRule(
          buyLessOrEqualeToMaxValidationRule,
          buyGreaterOrEqualeToMinValidationRule));
      // One decorator instance is shared by the sell and buy editors. The buy editor also gets the
      // buy-not-above-sell check. Both editors sit in buyAndSellFactorPanel, whose Enabled state
      // the buy/sell checkbox controls.
      this.dxValidationProviderBuySell.SetValidationRule(
        this.sellFactorTextEdit,
        enabledControlValidationRuleDecorator);
      this.dxValidationProviderBuySell.SetValidationRule(
        this.buyFactorTextEdit,
        new ChainValidationRule(
          enabledControlValidationRuleDecorator,
          new EnabledControlValidationRuleDecorator(buyLessThanSellValidationRule)));
      // Apply stays disabled until ActivateForm runs after a successful load.
      this.EnableSaving(false);
    }

    /// <summary>
    /// Shows group separators, at least one integer digit and at most five decimals, so
    /// 1234.5678912 displays as 1,234.56789. This affects only the displayed text, not EditValue.
    /// </summary>
    private void SetDisplayFormat(TextEdit textEdit)
    {
      textEdit.Properties.DisplayFormat.FormatString = "######,##0.#####";
      textEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
    }

    private decimal GetRateRestriction(decimal value)
    {
      // Unboxes the multiplier editor's value, so that value must be a decimal when validation
      // runs.
      return (decimal)this.multiplierRateTextEdit.EditValue * value;
    }

    private decimal GetBuySellRestriction(decimal value)
    {
      // Guards against dividing by a zero rate. Both factor bounds then collapse to zero.
      if ((decimal)this.rateTextEdit.EditValue == decimal.Zero)
      {
        return decimal.Zero;
      }

      return value / (decimal)this.rateTextEdit.EditValue;
    }

    private BLCurrencyExchangeRateSettings SelectedSettings
    {
      // This is null when no node is focused, and also for the default-currency node, which has no
      // Tag.
      get { return (BLCurrencyExchangeRateSettings)this.currenciesTreeList.FocusedNode?.Tag; }
    }

    private void EnableSaving(bool enable)
    {
      this.applyButton.Enabled = enable;
    }

    private bool CanUpdateRateNow(BLCurrencyExchangeRateSettings settings)
    {
      // Allows a manual update only for auto-updatable settings that have no update already
      // running.
      return settings.AutoUpdatable && !this.updateRateProcessing[settings.CurrencyCode];
    }

    private void ActivateForm()
    {
      this.currenciesTreeList.Nodes.Clear();
      foreach (var settings in this.bean.SettingsList)
      {
        // Resets the in-flight flag for every currency each time the list is rebuilt.
        this.updateRateProcessing[settings.CurrencyCode] = false;
        var node = this.currenciesTreeList.AppendNode(
          new object[] { settings.CurrencyName },
          -1,
          settings);
        if (this.bean.SelectedSettings == settings)
        {
          this.currenciesTreeList.FocusedNode = node;
        }
      }

      // This node carries no Tag, so SelectedSettings returns null for it, and ActivateSettings
      // shows the default-currency note instead of the editors.
      var defaultNode = this.currenciesTreeList.AppendNode(new object[] { "* " + this.bean.DefaultCurrency.Name }, -1);
      if (this.bean.SelectedSettings == null)
      {
        this.currenciesTreeList.FocusedNode = defaultNode;
      }

      // First throws if no node's Tag equals StartSettings. A null StartSettings matches the
      // untagged default node. Whatever is focused here overrides the focus chosen in the loop
      // above.
      var firstNode = this.currenciesTreeList.Nodes.First(n => Object.Equals(n.Tag, this.bean.StartSettings));
      this.currenciesTreeList.SetFocusedNode(firstNode);
      this.defaultCurrencyNoteLabel.Text = string.Format(
        EditCurrencyExchangeRateForm.DEFAULT_SYSTEM_CURRENCY,
        this.bean.DefaultCurrency.Name);
      // Repeats the note with the same leading asterisk used on the default node's caption.
      this.defaultCurrencyLabel.Text = @"* " + this.defaultCurrencyNoteLabel.Text;
      this.defaultCurrencyCodeLabel.Text = this.bean.DefaultCurrency.Code + @"*";
      this.defaultCurrencyLabel.Show();
      this.EnableSaving(true);
    }

    private void ActivateSettings(BLCurrencyExchangeRateSettings settings)
    {
      string currencyCode;
      string currencyName;
      // A null settings value means the default currency, which has nothing to edit, so only its
      // note is shown.
      if (settings == null)
      {
        this.applyButton.Visible = false;
        this.editPanel.Visible = false;
        this.defaultCurrencyNoteLabel.Visible = true;
        currencyCode = this.bean.DefaultCurrency.Code;
        currencyName = this.bean.DefaultCurrency.Name;
      }
      else
      {
        this.applyButton.Visible = true;
        this.editPanel.Visible = true;
        this.defaultCurrencyNoteLabel.Visible = false;
        var currency = settings.Rate;
        this.multiplierRateTextEdit.EditValue = currency.Multiplier;
        this.rateTextEdit.EditValue = currency.RateValue;
        // This is set before the factor values on purpose. Unchecking it fires a handler that
        // resets both factors to 1, and the stored factors assigned next must overwrite that
        // reset.
        this.buyAndSellFactorCheckEdit.Checked = currency.HasBuyAndSellFactors;
        this.buyFactorTextEdit.EditValue = currency.BuyFactor;
        this.sellFactorTextEdit.EditValue = currency.SellFactor;
        ComboHelper.SelectItemByKey(settings.RetriverName, this.rateRetriverComboBox);
        // Here SelectedSettings is already this settings object, so the checkbox handler sees no
        // difference from AutoUpdatable and does not start a rate update just because a node was
        // loaded.
        this.autoUpdateCheckEdit.Checked = settings.AutoUpdatable;
        this.updateNowButton.Enabled = this.CanUpdateRateNow(settings);
        // The update time is converted to local time and formatted with the invariant culture.
        this.lastUpdatedDateTimeLabel.Text = 
          TimeZoneManager.Instance.GetLocal(settings.RateUpdateDate).ToString(CultureInfo.InvariantCulture);
        this.currencyRateCodeLabel.Text = settings.CurrencyCode + @" =";
        currencyCode = settings.CurrencyCode;
        currencyName = settings.CurrencyName;
        this.CalcExamples(settings);
      }

      this.currencyGroupControl.Text = string.Format(
        EditCurrencyExchangeRateForm.SETTINGS_CAPTION_FORMAT,
        currencyCode,
        currencyName);
      this.buyFactorLabel.Text = string.Format(EditCurrencyExchangeRateForm.BUY_FACTOR, currencyCode);
      this.sellFactorLabel.Text = string.Format(EditCurrencyExchangeRateForm.SELL_FACTOR, currencyCode);
    }

    private void ExchangeEditorForm_Load(object sender, EventArgs e)
    {
      // Fixes the designed size as the minimum size once the form has loaded.
      this.MinimumSize = new Size(this.Width, this.Height);
    }

    private void OnLoadCompleted(bool success)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        if (success)
        {
          this.ActivateForm();
        }
        else
        {
          // A failed load leaves nothing to edit, so the dialog closes.
          this.Close();
        }
      }));
    }

    private void OnSaveCompleted(bool success)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        this.EnableSaving(true);
        if (success)
        {
          // Repaints the nodes so NodeCellStyle re-evaluates which ones still have unsaved
          // changes.
          this.currenciesTreeList.InvalidateNodes();
        }
      }));
    }

    private void OnUpdateRateCompleted(bool isLoaded, BLCurrencyExchangeRateSettings settings, decimal newRate)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        this.UpdateRateCompleted(isLoaded, settings, newRate);
      }));
    }

    private void UpdateRateCompleted(bool isLoaded, BLCurrencyExchangeRateSettings settings, decimal newRate)
    {
      // Always clears the in-flight flag, so a failed update re-enables Update now.
      this.updateRateProcessing[settings.CurrencyCode] = false;
      if (isLoaded)
      {
        // On success, the per-unit rate is stored and the displayed value is rebuilt from it
        // through RateWithMultiplier.
        settings.Rate.Rate = newRate;
        settings.Rate.RateValue = settings.Rate.RateWithMultiplier;
      }

      // Refreshes from whichever node is focused now, which may not be the one that was updated.
      this.ActivateSettings(this.SelectedSettings);
    }

    private void currenciesTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      // The outgoing node's editor values must be saved before the editors are reloaded, otherwise
      // its edits are lost. For the default node, Parse receives null and does nothing.
      if (e.OldNode != null)
      {
        this.ParseEditExchangeRateSettings((BLCurrencyExchangeRateSettings)e.OldNode.Tag);
      }

      if (e.Node == null)
      {
        // With no node focused, the editors, the note and Apply are all hidden.
        this.applyButton.Visible = false;
        this.editPanel.Visible = false;
        this.defaultCurrencyNoteLabel.Visible = false;
      }
      else
      {
        var settings = (BLCurrencyExchangeRateSettings)e.Node.Tag;
        this.ActivateSettings(settings);
        this.NodeValidationCheck();
      }
    }

    private void ParseEditExchangeRateSettings(BLCurrencyExchangeRateSettings settings)
    {
      if (settings == null)
      {
        return;
      }

      settings.AutoUpdatable = this.autoUpdateCheckEdit.Checked;
      // When auto update is off, the retriever name is cleared.
      settings.RetriverName = settings.AutoUpdatable ? this.rateRetriverComboBox.GetSelectedKey<string>() : null;
      var currency = settings.Rate;
      currency.Multiplier = (decimal)this.multiplierRateTextEdit.EditValue;
      // In manual mode, the per-unit rate is derived from the displayed value: multiplier 100 and
      // displayed 2.5 give Rate 0.025. In auto mode, Rate keeps the retrieved value. A zero
      // multiplier also skips the division.
      if (!this.autoUpdateCheckEdit.Checked && currency.Multiplier != decimal.Zero)
      {
        currency.Rate = decimal.Round(
          (decimal)this.rateTextEdit.EditValue / currency.Multiplier,
          EditCurrencyExchangeRateForm.PRECISION);
      }

      currency.RateValue = (decimal)this.rateTextEdit.EditValue;
      currency.HasBuyAndSellFactors = this.buyAndSellFactorCheckEdit.Checked;
      currency.BuyFactor = (decimal)this.buyFactorTextEdit.EditValue;
      currency.SellFactor = (decimal)this.sellFactorTextEdit.EditValue;
      this.CalcExamples(settings);
    }

    private void CalcExamples(BLCurrencyExchangeRateSettings settings)
    {
      // Validation runs first so the node's error image and the Apply state match the values about
      // to be shown.
      this.NodeValidationCheck();
      var currency = settings.Rate;
      this.exampleRateWithoutMultiplierLabel.Text = string.Format(
        EditCurrencyExchangeRateForm.EXAMPLE_RATE_FORMAT,
        settings.CurrencyCode,
        currency.Rate.DecimalToString(),
        this.bean.DefaultCurrency);
      this.exampleBuyFactorLabel.Text = string.Format(
        EditCurrencyExchangeRateForm.EXAMPLE_RATE_FACTORS_FORMAT,
        currency.Multiplier.DecimalToString(),
        settings.CurrencyCode,
        decimal.Round(currency.BuyRate * currency.Multiplier, EditCurrencyExchangeRateForm.PRECISION).DecimalToString(),
        this.bean.DefaultCurrency);
      this.exampleSellFactorLabel.Text = string.Format(
        EditCurrencyExchangeRateForm.EXAMPLE_RATE_FACTORS_FORMAT,
        currency.Multiplier.DecimalToString(),
        settings.CurrencyCode,
        decimal.Round(currency.SellRate * currency.Multiplier, EditCurrencyExchangeRateForm.PRECISION).DecimalToString(),
        this.bean.DefaultCurrency);
    }

    private void autoUpdateCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      var enabled = this.autoUpdateCheckEdit.Checked;
      this.rateRetriverComboBox.Enabled = enabled;
      this.every24HoursLabel.Enabled = enabled;
      this.lastUpdatedDateTimeLabel.Enabled = enabled;
      this.lastUpdatedLabel.Enabled = enabled;
      // In auto mode the rate comes from the retriever, so the rate editor becomes read-only.
      this.rateTextEdit.Properties.ReadOnly = enabled;
      // A difference here means the user clicked the checkbox. When ActivateSettings sets the box
      // programmatically, it already matches AutoUpdatable.
      var changedByUser = this.SelectedSettings.AutoUpdatable != enabled;
      this.SelectedSettings.AutoUpdatable = enabled;
      this.updateNowButton.Enabled = this.CanUpdateRateNow(this.SelectedSettings);
      // A rate fetch starts only when the user switches auto update on.
      if (enabled && changedByUser)
      {
        this.AutoUpdateRate();
      }

      this.NodeValidationCheck();
    }

    private void buyAndSellFactorCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      var isChecked = this.buyAndSellFactorCheckEdit.Checked;
      if (!isChecked)
      {
        // Without separate rates, both factors become 1, so buy and sell equal the base rate.
        this.buyFactorTextEdit.EditValue = decimal.One;
        this.sellFactorTextEdit.EditValue = decimal.One;
      }

      this.buyAndSellFactorPanel.Enabled = isChecked;
      this.exampleBuyFactorLabel.Visible = isChecked;
      this.exampleSellFactorLabel.Visible = isChecked;
      // When one common rate is used, the code labels around the rate editor are shown in bold.
      var fontStyle = isChecked ? FontStyle.Regular : FontStyle.Bold;
      this.currencyRateCodeLabel.Font = new Font(this.currencyRateCodeLabel.Font, fontStyle);
      this.defaultCurrencyCodeLabel.Font = new Font(this.defaultCurrencyCodeLabel.Font, fontStyle);
      this.NodeValidationCheck();
    }

    private void updateNowButton_Click(object sender, EventArgs e)
    {
      this.AutoUpdateRate();
    }

    private void AutoUpdateRate()
    {
      var settings = this.SelectedSettings;
      // The flag is set before CanUpdateRateNow is evaluated below, which disables Update now
      // until OnUpdateRateCompleted clears the flag.
      this.updateRateProcessing[settings.CurrencyCode] = true;
      // Tells the bean which settings UpdateRate should refresh. The current editor values are
      // saved into those settings first.
      this.bean.SelectedSettings = settings;
      this.ParseEditExchangeRateSettings(settings);
      this.updateNowButton.Enabled = this.CanUpdateRateNow(settings);
      this.bean.UpdateRate.Invoke();
      this.NodeValidationCheck();
    }

    private void applyButton_Click(object sender, EventArgs e)
    {
      // The bean is told which settings to save, and they receive the editor values before Save.
      // Apply stays disabled until OnSaveCompleted.
      this.bean.SelectedSettings = this.SelectedSettings;
      this.ParseEditExchangeRateSettings(this.SelectedSettings);
      this.EnableSaving(false);
      this.bean.Save();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void textEdit_Validated(object sender, EventArgs e)
    {
      this.ParseEditExchangeRateSettings(this.SelectedSettings);
      this.NodeValidationCheck();
    }

    private void multiplierRateTextEdit_Validated(object sender, EventArgs e)
    {
      this.ParseEditExchangeRateSettings(this.SelectedSettings);
      if (this.autoUpdateCheckEdit.Checked)
      {
        // In auto mode, Parse leaves the per-unit Rate unchanged, so the displayed value is
        // rescaled from it for the new multiplier.
        this.rateTextEdit.EditValue = this.SelectedSettings.Rate.RateWithMultiplier;
      }

      this.NodeValidationCheck();
    }

    private void currenciesTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      // The untagged default node and the selected node keep their normal appearance.
      if (e.Node?.Tag == null || e.Node.Selected)
      {
        return;
      }

      var settings = (BLCurrencyExchangeRateSettings)e.Node.Tag;
      // A node whose settings differ from the bean's saved state is drawn in bold.
      if (this.bean.HasChanges(settings))
      {
        this.NodeValidationCheck();
        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
      }
    }

    private void EditCurrencyExchangeRateForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only closings started by the user ask about unsaved changes. Closings from code, such as a
      // failed load, skip the prompt.
      if (e.CloseReason != CloseReason.UserClosing)
      {
        return;
      }

      BLCurrencyExchangeRateSettings hasChangesSettings = null;
      if (this.bean.SettingsList != null)
      {
        foreach (var settings in this.bean.SettingsList)
        {
          if (this.bean.HasChanges(settings))
          {
            hasChangesSettings = settings;
            break;
          }
        }
      }

      // Any one changed settings entry is enough to ask. If the user does not answer Yes, closing
      // is cancelled and that entry's node is focused.
      if (hasChangesSettings != null &&
        MessageHelper.ShowWarningMessageYesNo(Resources.Q_CLOSE_CURRENCY_EXCHANGE_RATES_FORM) != DialogResult.Yes)
      {
        e.Cancel = true;
        foreach (TreeListNode node in this.currenciesTreeList.Nodes)
        {
          if (node.Tag == hasChangesSettings)
          {
            this.currenciesTreeList.FocusedNode = node;
          }
        }
      }
    }

    private void NodeValidationCheck()
    {
      // Both providers are run separately, so each one marks its own editors even when the other
      // fails.
      var isValidRate = this.dxValidationProviderRate.Validate();
      var isValidBuySell = this.dxValidationProviderBuySell.Validate();
      var isValid = isValidRate && isValidBuySell;
      // Index 0 is the "error" image added to imageCollection, and -1 clears it. This assumes a
      // node is focused.
      this.currenciesTreeList.FocusedNode.StateImageIndex = isValid ? -1 : 0;
      this.EnableSaving(isValid);
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which owns the image collection and both validation
      // providers.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree and layout. The placeholder texts set here are replaced at runtime
    /// by ActivateForm and ActivateSettings.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      var resources = new ComponentResourceManager(typeof(EditCurrencyExchangeRateForm));
      this.defaultCurrencyNoteLabel = new LabelControl();
      this.closeButton = new SimpleButton();
      this.applyButton = new SimpleButton();
      this.currencyListGroupControl = new GroupControl();
      this.currenciesTreeList = new TreeList();
      this.treeListColumn1 = new TreeListColumn();
      this.imageCollection = new ImageCollection(this.components);
      this.currencyGroupControl = new GroupControl();
      this.editPanel = new Panel();
      this.buyAndSellFactorPanel = new Panel();
      this.buyFactorLabel = new LabelControl();
      this.sellFactorTextEdit = new TextEdit();
      this.buyFactorTextEdit = new TextEdit();
      this.exampleSellFactorLabel = new LabelControl();
      this.sellFactorLabel = new LabelControl();
      this.exampleBuyFactorLabel = new LabelControl();
      this.buyAndSellFactorCheckEdit = new CheckEdit();
      this.exampleRateWithoutMultiplierLabel = new LabelControl();
      this.defaultCurrencyCodeLabel = new LabelControl();
      this.rateTextEdit = new TextEdit();
      this.currencyRateCodeLabel = new LabelControl();
      this.multiplierRateTextEdit = new TextEdit();
      this.updateNowButton = new SimpleButton();
      this.lastUpdatedDateTimeLabel = new LabelControl();
      this.lastUpdatedLabel = new LabelControl();
      this.every24HoursLabel = new LabelControl();
      this.rateRetriverComboBox = new ComboBoxEdit();
      this.autoUpdateCheckEdit = new CheckEdit();
      this.defaultCurrencyLabel = new LabelControl();
      this.dxValidationProviderRate = new DXValidationProvider(this.components);
      this.dxValidationProviderBuySell = new DXValidationProvider(this.components);
      ((ISupportInitialize)this.currencyListGroupControl).BeginInit();
      this.currencyListGroupControl.SuspendLayout();
      ((ISupportInitialize)this.currenciesTreeList).BeginInit();
      ((ISupportInitialize)this.imageCollection).BeginInit();
      ((ISupportInitialize)this.currencyGroupControl).BeginInit();
      this.currencyGroupControl.SuspendLayout();
      this.editPanel.SuspendLayout();
      this.buyAndSellFactorPanel.SuspendLayout();
      ((ISupportInitialize)this.sellFactorTextEdit.Properties).BeginInit();
      ((ISupportInitialize)this.buyFactorTextEdit.Properties).BeginInit();
      ((ISupportInitialize)this.buyAndSellFactorCheckEdit.Properties).BeginInit();
      ((ISupportInitialize)this.rateTextEdit.Properties).BeginInit();
      ((ISupportInitialize)this.multiplierRateTextEdit.Properties).BeginInit();
      ((ISupportInitialize)this.rateRetriverComboBox.Properties).BeginInit();
      ((ISupportInitialize)this.autoUpdateCheckEdit.Properties).BeginInit();
      ((ISupportInitialize)this.dxValidationProviderRate).BeginInit();
      ((ISupportInitialize)this.dxValidationProviderBuySell).BeginInit();
      this.SuspendLayout();
      // 
      // defaultCurrencyNoteLabel
      // 
      this.defaultCurrencyNoteLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.defaultCurrencyNoteLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
      this.defaultCurrencyNoteLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.defaultCurrencyNoteLabel.Dock = DockStyle.Fill;
      this.defaultCurrencyNoteLabel.Location = new Point(2, 229);
      this.defaultCurrencyNoteLabel.Name = "defaultCurrencyNoteLabel";
      this.defaultCurrencyNoteLabel.Size = new Size(357, 82);
      this.defaultCurrencyNoteLabel.TabIndex = 0;
      this.defaultCurrencyNoteLabel.Text = "{Currency} is default system currency.";
      this.defaultCurrencyNoteLabel.Visible = false;
      // 
      // closeButton
      // 
      this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.closeButton.Location = new Point(504, 331);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new Size(75, 23);
      this.closeButton.TabIndex = 1;
      this.closeButton.Text = "Close";
      this.closeButton.Click += this.closeButton_Click;
      // 
      // applyButton
      // 
      this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.applyButton.Location = new Point(423, 331);
      this.applyButton.Name = "applyButton";
      this.applyButton.Size = new Size(75, 23);
      this.applyButton.TabIndex = 2;
      this.applyButton.Text = "Apply";
      this.applyButton.Click += this.applyButton_Click;
      // 
      // currencyListGroupControl
      // 
      this.currencyListGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.currencyListGroupControl.Controls.Add(this.currenciesTreeList);
      this.currencyListGroupControl.Location = new Point(12, 12);
      this.currencyListGroupControl.Name = "currencyListGroupControl";
      this.currencyListGroupControl.Size = new Size(200, 313);
      this.currencyListGroupControl.TabIndex = 3;
      this.currencyListGroupControl.Text = "Currencies list";
      // 
      // currenciesTreeList
      // 
      this.currenciesTreeList.Appearance.FocusedRow.BackColor = Color.FromArgb(191, 191, 191);
      this.currenciesTreeList.Appearance.FocusedRow.FontStyleDelta = FontStyle.Bold;
      this.currenciesTreeList.Appearance.FocusedRow.ForeColor = Color.Black;
      this.currenciesTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
      this.currenciesTreeList.Appearance.FocusedRow.Options.UseFont = true;
      this.currenciesTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
      this.currenciesTreeList.Appearance.HideSelectionRow.BackColor = Color.FromArgb(234, 234, 234);
      this.currenciesTreeList.Appearance.HideSelectionRow.FontStyleDelta = FontStyle.Bold;
      this.currenciesTreeList.Appearance.HideSelectionRow.ForeColor = Color.Black;
      this.currenciesTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.currenciesTreeList.Appearance.HideSelectionRow.Options.UseFont = true;
      this.currenciesTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.currenciesTreeList.Appearance.SelectedRow.BackColor = Color.FromArgb(191, 191, 191);
      this.currenciesTreeList.Appearance.SelectedRow.FontStyleDelta = FontStyle.Bold;
      this.currenciesTreeList.Appearance.SelectedRow.ForeColor = Color.Black;
      this.currenciesTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
      this.currenciesTreeList.Appearance.SelectedRow.Options.UseFont = true;
      this.currenciesTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
      this.currenciesTreeList.Columns.AddRange(new TreeListColumn[] { this.treeListColumn1 });
      this.currenciesTreeList.Cursor = Cursors.Default;
      this.currenciesTreeList.Dock = DockStyle.Fill;
      this.currenciesTreeList.Location = new Point(2, 20);
      this.currenciesTreeList.Name = "currenciesTreeList";
      this.currenciesTreeList.BeginUnboundLoad();
      this.currenciesTreeList.AppendNode(new object[] { "Currency" }, -1);
      this.currenciesTreeList.EndUnboundLoad();
      this.currenciesTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
      this.currenciesTreeList.OptionsBehavior.Editable = false;
      this.currenciesTreeList.OptionsBehavior.KeepSelectedOnClick = false;
      this.currenciesTreeList.OptionsBehavior.ResizeNodes = false;
      this.currenciesTreeList.OptionsMenu.EnableColumnMenu = false;
      this.currenciesTreeList.OptionsMenu.EnableFooterMenu = false;
      this.currenciesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.currenciesTreeList.OptionsView.ShowButtons = false;
      this.currenciesTreeList.OptionsView.ShowColumns = false;
      this.currenciesTreeList.OptionsView.ShowHorzLines = false;
      this.currenciesTreeList.OptionsView.ShowIndentAsRowStyle = true;
      this.currenciesTreeList.OptionsView.ShowIndicator = false;
      this.currenciesTreeList.OptionsView.ShowRoot = false;
      this.currenciesTreeList.OptionsView.ShowVertLines = false;
      this.currenciesTreeList.Size = new Size(196, 291);
      this.currenciesTreeList.StateImageList = this.imageCollection;
      this.currenciesTreeList.TabIndex = 0;
      this.currenciesTreeList.TreeLevelWidth = 16;
      this.currenciesTreeList.NodeCellStyle += this.currenciesTreeList_NodeCellStyle;
      this.currenciesTreeList.FocusedNodeChanged += this.currenciesTreeList_FocusedNodeChanged;
      // 
      // treeListColumn1
      // 
      this.treeListColumn1.Caption = "treeListColumn1";
      this.treeListColumn1.FieldName = "treeListColumn1";
      this.treeListColumn1.MinWidth = 34;
      this.treeListColumn1.Name = "treeListColumn1";
      this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
      this.treeListColumn1.Visible = true;
      this.treeListColumn1.VisibleIndex = 0;
      // 
      // imageCollection
      // 
      this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection.ImageStream");
      this.imageCollection.InsertImage(Resources.error, "error", typeof(Resources), 0);
      this.imageCollection.Images.SetKeyName(0, "error");
      // 
      // currencyGroupControl
      // 
      this.currencyGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.currencyGroupControl.Controls.Add(this.defaultCurrencyNoteLabel);
      this.currencyGroupControl.Controls.Add(this.editPanel);
      this.currencyGroupControl.Location = new Point(218, 12);
      this.currencyGroupControl.Name = "currencyGroupControl";
      this.currencyGroupControl.Size = new Size(361, 313);
      this.currencyGroupControl.TabIndex = 4;
      this.currencyGroupControl.Text = "Settings";
      // 
      // editPanel
      // 
      this.editPanel.Controls.Add(this.buyAndSellFactorPanel);
      this.editPanel.Controls.Add(this.buyAndSellFactorCheckEdit);
      this.editPanel.Controls.Add(this.exampleRateWithoutMultiplierLabel);
      this.editPanel.Controls.Add(this.defaultCurrencyCodeLabel);
      this.editPanel.Controls.Add(this.rateTextEdit);
      this.editPanel.Controls.Add(this.currencyRateCodeLabel);
      this.editPanel.Controls.Add(this.multiplierRateTextEdit);
      this.editPanel.Controls.Add(this.updateNowButton);
      this.editPanel.Controls.Add(this.lastUpdatedDateTimeLabel);
      this.editPanel.Controls.Add(this.lastUpdatedLabel);
      this.editPanel.Controls.Add(this.every24HoursLabel);
      this.editPanel.Controls.Add(this.rateRetriverComboBox);
      this.editPanel.Controls.Add(this.autoUpdateCheckEdit);
      this.editPanel.Dock = DockStyle.Top;
      this.editPanel.Location = new Point(2, 20);
      this.editPanel.Name = "editPanel";
      this.editPanel.Size = new Size(357, 209);
      this.editPanel.TabIndex = 0;
      this.editPanel.Visible = false;
      // 
      // buyAndSellFactorPanel
      // 
      this.buyAndSellFactorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.buyAndSellFactorPanel.Controls.Add(this.buyFactorLabel);
      this.buyAndSellFactorPanel.Controls.Add(this.sellFactorTextEdit);
      this.buyAndSellFactorPanel.Controls.Add(this.buyFactorTextEdit);
      this.buyAndSellFactorPanel.Controls.Add(this.exampleSellFactorLabel);
      this.buyAndSellFactorPanel.Controls.Add(this.sellFactorLabel);
      this.buyAndSellFactorPanel.Controls.Add(this.exampleBuyFactorLabel);
      this.buyAndSellFactorPanel.Location = new Point(5, 136);
      this.buyAndSellFactorPanel.Name = "buyAndSellFactorPanel";
      this.buyAndSellFactorPanel.Size = new Size(349, 48);
      this.buyAndSellFactorPanel.TabIndex = 18;
      // 
      // buyFactorLabel
      // 
      this.buyFactorLabel.AllowHtmlString = true;
      this.buyFactorLabel.Location = new Point(0, 3);
      this.buyFactorLabel.Name = "buyFactorLabel";
      this.buyFactorLabel.Size = new Size(106, 13);
      this.buyFactorLabel.TabIndex = 12;
      this.buyFactorLabel.Text = "Multiplier to <b>buy</b> wallet:";
      // 
      // sellFactorTextEdit
      // 
      this.sellFactorTextEdit.EditValue = "0";
      this.sellFactorTextEdit.Location = new Point(116, 26);
      this.sellFactorTextEdit.Name = "sellFactorTextEdit";
      this.sellFactorTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.sellFactorTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      this.sellFactorTextEdit.Properties.ValidateOnEnterKey = true;
      this.sellFactorTextEdit.Size = new Size(73, 20);
      this.sellFactorTextEdit.TabIndex = 14;
      this.sellFactorTextEdit.Validated += this.textEdit_Validated;
      // 
      // buyFactorTextEdit
      // 
      this.buyFactorTextEdit.EditValue = "0";
      this.buyFactorTextEdit.Location = new Point(116, 0);
      this.buyFactorTextEdit.Name = "buyFactorTextEdit";
      this.buyFactorTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.buyFactorTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      this.buyFactorTextEdit.Properties.ValidateOnEnterKey = true;
      this.buyFactorTextEdit.Size = new Size(73, 20);
      this.buyFactorTextEdit.TabIndex = 13;
      this.buyFactorTextEdit.Validated += this.textEdit_Validated;
      // 
      // exampleSellFactorLabel
      // 
      this.exampleSellFactorLabel.Appearance.FontStyleDelta = FontStyle.Bold;
      this.exampleSellFactorLabel.Location = new Point(195, 29);
      this.exampleSellFactorLabel.Name = "exampleSellFactorLabel";
      this.exampleSellFactorLabel.Size = new Size(10, 13);
      this.exampleSellFactorLabel.TabIndex = 17;
      this.exampleSellFactorLabel.Text = "()";
      // 
      // sellFactorLabel
      // 
      this.sellFactorLabel.AllowHtmlString = true;
      this.sellFactorLabel.Location = new Point(0, 29);
      this.sellFactorLabel.Name = "sellFactorLabel";
      this.sellFactorLabel.Size = new Size(104, 13);
      this.sellFactorLabel.TabIndex = 15;
      this.sellFactorLabel.Text = "Multiplier to <b>sell</b> wallet:";
      // 
      // exampleBuyFactorLabel
      // 
      this.exampleBuyFactorLabel.Appearance.FontStyleDelta = FontStyle.Bold;
      this.exampleBuyFactorLabel.Location = new Point(195, 3);
      this.exampleBuyFactorLabel.Name = "exampleBuyFactorLabel";
      this.exampleBuyFactorLabel.Size = new Size(10, 13);
      this.exampleBuyFactorLabel.TabIndex = 16;
      this.exampleBuyFactorLabel.Text = "()";
      // 
      // buyAndSellFactorCheckEdit
      // 
      this.buyAndSellFactorCheckEdit.EditValue = true;
      this.buyAndSellFactorCheckEdit.Location = new Point(3, 111);
      this.buyAndSellFactorCheckEdit.Name = "buyAndSellFactorCheckEdit";
      this.buyAndSellFactorCheckEdit.Properties.AutoWidth = true;
      this.buyAndSellFactorCheckEdit.Properties.Caption = "Use different rates for buy and sell";
      this.buyAndSellFactorCheckEdit.Size = new Size(190, 19);
      this.buyAndSellFactorCheckEdit.TabIndex = 11;
      this.buyAndSellFactorCheckEdit.CheckedChanged += this.buyAndSellFactorCheckEdit_CheckedChanged;
      // 
      // exampleRateWithoutMultiplierLabel
      // 
      this.exampleRateWithoutMultiplierLabel.Appearance.FontSizeDelta = -1;
      this.exampleRateWithoutMultiplierLabel.Location = new Point(103, 90);
      this.exampleRateWithoutMultiplierLabel.Name = "exampleRateWithoutMultiplierLabel";
      this.exampleRateWithoutMultiplierLabel.Size = new Size(63, 11);
      this.exampleRateWithoutMultiplierLabel.TabIndex = 10;
      this.exampleRateWithoutMultiplierLabel.Text = "wallet = wallet";
      // 
      // defaultCurrencyCodeLabel
      // 
      this.defaultCurrencyCodeLabel.Location = new Point(257, 67);
      this.defaultCurrencyCodeLabel.Name = "defaultCurrencyCodeLabel";
      this.defaultCurrencyCodeLabel.Size = new Size(28, 13);
      this.defaultCurrencyCodeLabel.TabIndex = 9;
      this.defaultCurrencyCodeLabel.Text = "wallet";
      // 
      // rateTextEdit
      // 
      this.rateTextEdit.EditValue = "0";
      this.rateTextEdit.Location = new Point(150, 64);
      this.rateTextEdit.Name = "rateTextEdit";
      this.rateTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.rateTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      this.rateTextEdit.Properties.ValidateOnEnterKey = true;
      this.rateTextEdit.Size = new Size(101, 20);
      this.rateTextEdit.TabIndex = 8;
      this.rateTextEdit.Validated += this.textEdit_Validated;
      // 
      // currencyRateCodeLabel
      // 
      this.currencyRateCodeLabel.Location = new Point(112, 67);
      this.currencyRateCodeLabel.Name = "currencyRateCodeLabel";
      this.currencyRateCodeLabel.Size = new Size(31, 13);
      this.currencyRateCodeLabel.TabIndex = 7;
      this.currencyRateCodeLabel.Text = "wallet =";
      // 
      // multiplierRateTextEdit
      // 
      this.multiplierRateTextEdit.EditValue = "0";
      this.multiplierRateTextEdit.Location = new Point(5, 64);
      this.multiplierRateTextEdit.Name = "multiplierRateTextEdit";
      this.multiplierRateTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.multiplierRateTextEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      this.multiplierRateTextEdit.Properties.ValidateOnEnterKey = true;
      this.multiplierRateTextEdit.Size = new Size(101, 20);
      this.multiplierRateTextEdit.TabIndex = 6;
      this.multiplierRateTextEdit.Validated += this.multiplierRateTextEdit_Validated;
      // 
      // updateNowButton
      // 
      this.updateNowButton.Location = new Point(255, 29);
      this.updateNowButton.Name = "updateNowButton";
      this.updateNowButton.Size = new Size(75, 20);
      this.updateNowButton.TabIndex = 5;
      this.updateNowButton.Text = "Update now";
      this.updateNowButton.Click += this.updateNowButton_Click;
      // 
      // lastUpdatedDateTimeLabel
      // 
      this.lastUpdatedDateTimeLabel.Location = new Point(121, 33);
      this.lastUpdatedDateTimeLabel.Name = "lastUpdatedDateTimeLabel";
      this.lastUpdatedDateTimeLabel.Size = new Size(66, 13);
      this.lastUpdatedDateTimeLabel.TabIndex = 4;
      this.lastUpdatedDateTimeLabel.Text = "date and time";
      // 
      // lastUpdatedLabel
      // 
      this.lastUpdatedLabel.Location = new Point(21, 33);
      this.lastUpdatedLabel.Name = "lastUpdatedLabel";
      this.lastUpdatedLabel.Size = new Size(67, 13);
      this.lastUpdatedLabel.TabIndex = 3;
      this.lastUpdatedLabel.Text = "Last updated:";
      // 
      // every24HoursLabel
      // 
      this.every24HoursLabel.Location = new Point(257, 6);
      this.every24HoursLabel.Name = "every24HoursLabel";
      this.every24HoursLabel.Size = new Size(73, 13);
      this.every24HoursLabel.TabIndex = 2;
      this.every24HoursLabel.Text = "every 24 hours";
      // 
      // rateRetriverComboBox
      // 
      this.rateRetriverComboBox.Enabled = false;
      this.rateRetriverComboBox.Location = new Point(121, 3);
      this.rateRetriverComboBox.Name = "rateRetriverComboBox";
      this.rateRetriverComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.rateRetriverComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.rateRetriverComboBox.Size = new Size(130, 20);
      this.rateRetriverComboBox.TabIndex = 1;
      // 
      // autoUpdateCheckEdit
      // 
      this.autoUpdateCheckEdit.Location = new Point(3, 3);
      this.autoUpdateCheckEdit.Name = "autoUpdateCheckEdit";
      this.autoUpdateCheckEdit.Properties.AutoWidth = true;
      this.autoUpdateCheckEdit.Properties.Caption = "Auto update from:";
      this.autoUpdateCheckEdit.Size = new Size(111, 19);
      this.autoUpdateCheckEdit.TabIndex = 0;
      this.autoUpdateCheckEdit.CheckedChanged += this.autoUpdateCheckEdit_CheckedChanged;
      // 
      // defaultCurrencyLabel
      // 
      this.defaultCurrencyLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.defaultCurrencyLabel.Appearance.FontStyleDelta = FontStyle.Bold;
      this.defaultCurrencyLabel.Location = new Point(12, 337);
      this.defaultCurrencyLabel.Name = "defaultCurrencyLabel";
      this.defaultCurrencyLabel.Size = new Size(228, 13);
      this.defaultCurrencyLabel.TabIndex = 5;
      this.defaultCurrencyLabel.Text = "* {Currency} is default system currency";
      this.defaultCurrencyLabel.Visible = false;
      // 
      // EditCurrencyExchangeRateForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(591, 366);
      this.Controls.Add(this.defaultCurrencyLabel);
      this.Controls.Add(this.currencyGroupControl);
      this.Controls.Add(this.currencyListGroupControl);
      this.Controls.Add(this.applyButton);
      this.Controls.Add(this.closeButton);
      this.Name = "EditCurrencyExchangeRateForm";
      this.ShowIcon = false;
      this.Text = "Edit currency exchange rates";
      this.FormClosing += this.EditCurrencyExchangeRateForm_FormClosing;
      this.Load += this.ExchangeEditorForm_Load;
      ((ISupportInitialize)this.currencyListGroupControl).EndInit();
      this.currencyListGroupControl.ResumeLayout(false);
      ((ISupportInitialize)this.currenciesTreeList).EndInit();
      ((ISupportInitialize)this.imageCollection).EndInit();
      ((ISupportInitialize)this.currencyGroupControl).EndInit();
      this.currencyGroupControl.ResumeLayout(false);
      this.editPanel.ResumeLayout(false);
      this.editPanel.PerformLayout();
      this.buyAndSellFactorPanel.ResumeLayout(false);
      this.buyAndSellFactorPanel.PerformLayout();
      ((ISupportInitialize)this.sellFactorTextEdit.Properties).EndInit();
      ((ISupportInitialize)this.buyFactorTextEdit.Properties).EndInit();
      ((ISupportInitialize)this.buyAndSellFactorCheckEdit.Properties).EndInit();
      ((ISupportInitialize)this.rateTextEdit.Properties).EndInit();
      ((ISupportInitialize)this.multiplierRateTextEdit.Properties).EndInit();
      ((ISupportInitialize)this.rateRetriverComboBox.Properties).EndInit();
      ((ISupportInitialize)this.autoUpdateCheckEdit.Properties).EndInit();
      ((ISupportInitialize)this.dxValidationProviderRate).EndInit();
      ((ISupportInitialize)this.dxValidationProviderBuySell).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
