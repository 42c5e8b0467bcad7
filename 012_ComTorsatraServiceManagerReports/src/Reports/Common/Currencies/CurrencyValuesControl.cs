/*
 * Edits one money amount with its currency and shows the same amount converted into each other
 * known currency in a label beside it. Init fills the currency combo from a CurrenciesBean and
 * sets the starting amount. Both editors raise depositEditors_EditValueChanged, which rebuilds the
 * label from the bean's exchange rates. SetValidationProvider must be called separately to attach
 * a null-check rule to the amount field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
    internal partial class CurrencyValuesControl : DevExpress.XtraEditors.XtraUserControl
    {
        public CurrencyValuesControl()
        {
            InitializeComponent();
            depositTextEdit.SetTextEditMask(Base.LocalValidityMasks.Currency);
            currenciesLabelControl.Text = string.Empty;

            // Any change handler run here finds no selected currency and so does not read bean,
            // which Init has not set yet.
            DepositSum = 0;
        }

        private decimal DepositSum
        {
            // EditValue must hold a boxed decimal or null (read as zero); unboxing any other type throws.
            get => depositTextEdit.EditValue == null ? decimal.Zero : (decimal)depositTextEdit.EditValue;
            set => depositTextEdit.EditValue = value;
        }

        public CurrencyMoney Value => new CurrencyMoney(DepositSum, SelectedCurrencyCode);

        private CurrencyCode SelectedCurrencyCode => currencyComboBoxEdit.SelectedItem as CurrencyCode;

        /// <summary>
        /// Because of designer crash we can't use component validationProvider.
        /// Use this method after you had add control to your validation provider.
        /// </summary>
        public void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
        {
            this.validationProvider = validationProvider;
            // Registers a rule rejecting an empty amount, and the Validated handler then re-runs
            // validation after each edit.
            validationProvider.SetValidationRule(depositTextEdit, new NullValidationRule());

            depositTextEdit.Validated += depositTextEdit_Validated;
        }

        /// <summary>
        /// With no starting amount the combo selects the bean's default currency and the amount is
        /// zero.
        /// </summary>
        public void Init(CurrenciesBean bean, CurrencyMoney? depositSum)
        {
            this.bean = bean;

            if (depositSum.HasValue)
            {
                ComboHelper.AddComboItems(bean.CurrencyNames.Keys.ToList(), depositSum.Value.CurrencyCode, currencyComboBoxEdit);
                DepositSum = depositSum.Value.Value;
            }
            else
            {
                ComboHelper.AddComboItems(bean.CurrencyNames.Keys.ToList(), bean.DefaultCurrencyCode, currencyComboBoxEdit);
                DepositSum = decimal.Zero;
            }
        }

        private void depositTextEdit_Validated(object sender, EventArgs e)
        {
            validationProvider.Validate((System.Windows.Forms.Control)sender);
        }

        private void depositEditors_EditValueChanged(object sender, EventArgs e)
        {
            // A zero amount or no selected currency clears the label instead of listing zero
            // conversions.
            if (SelectedCurrencyCode != null && DepositSum != decimal.Zero)
            {
                IDictionary<CurrencyCode, decimal> exchanges = bean.ExchangesDictionary;
                ICollection<string> strings = new List<string>();
                foreach (var currencyName in bean.CurrencyNames)
                {
                    var code = currencyName.Key;
                    if (!code.Equals(SelectedCurrencyCode))
                    {
                        // Converts through rates relative to the default currency: with the
                        // selected rate 1, a target rate 3 and an amount of 10, 1 / 3 × 10 gives
                        // 3.333…, cut to 3.33. Both codes must be keys in ExchangesDictionary.
                        var subValue = (exchanges[SelectedCurrencyCode] / exchanges[code]) * DepositSum;
                        subValue = NumericUtils.TruncateTo2DecimalPlaces(subValue);
                        var quotaMoney = new CurrencyMoney(subValue, code);
                        strings.Add(quotaMoney.ToString(bean.FormatProvider));
                    }
                }

                // Joins the converted amounts into one comma-separated label line.
                currenciesLabelControl.Text = !CollectionUtils.IsEmpty(strings) ? strings.GetCommaSeparatedString() : string.Empty;
            }
            else
            {
                currenciesLabelControl.Text = string.Empty;
            }
        }
    }
}
