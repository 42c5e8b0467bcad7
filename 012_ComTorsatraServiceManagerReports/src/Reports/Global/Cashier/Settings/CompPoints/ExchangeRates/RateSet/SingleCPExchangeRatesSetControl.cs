/*
 * Edits one comp-points exchange rate set. An enable check box sits outside a panel that holds the
 * per-player limit (amount, wallet label, period combo) and a slot for a rates editor. Each editor
 * event is forwarded to the presenter registered through SetCompPointsExchangeRatesSetPresenter,
 * which then reads the typed properties here. The same presenter also writes those properties when
 * it loads a set. One DXValidationProvider checks a single control on Validated and all controls
 * in ValidateControls.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet
{
    internal partial class SingleCPExchangeRatesSetControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Format for the wallet label; for example, SetWallet("EUR") shows "EUR per" next to the
        /// limit amount.
        /// </summary>
        const string WALLET = "{0} per";

        private BaseSingleCPExchangeRatesSetPresenter presenter;

        public SingleCPExchangeRatesSetControl()
        {
            // The editors must exist before the mask and validation rules below are attached to
            // them.
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            DevExpressControlHelper.SetTextEditMask(limitTextEdit, LocalValidityMasks.Currency);
            // These rules are checked by the provider in textEdit_Validated for one control and in
            // ValidateControls for all of them.
            dxValidationProvider.SetValidationRule(limitTextEdit, new NullValidationRule());
            dxValidationProvider.SetValidationRule(limitPeriodsComboBoxEdit, new RequiredValidationRule());
        }

        public void AddCpExchangeRatesControl(System.Windows.Forms.Control cpExchangeRatesControl)
        {
            // Hosted inside the panel that EnableExchange toggles, so disabling the set also
            // disables the rates editor; Fill makes it take the whole panel.
            cpExchangeRatesPanelControl.Controls.Add(cpExchangeRatesControl);
            cpExchangeRatesControl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetCompPointsExchangeRatesSetPresenter(BaseSingleCPExchangeRatesSetPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// Hidden keeps the designer from serializing this runtime value into InitializeComponent;
        /// the same applies to the properties below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Limit
        {
            // Convert.ToDecimal turns a null edit value into 0, so an empty box reads as a zero
            // limit.
            get { return Convert.ToDecimal(limitTextEdit.EditValue); }
            set { limitTextEdit.EditValue = value; }
        }

        public void SetWallet(string wallet)
        {
            limitWalletLabelControl.Text = String.Format(WALLET, wallet);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BLBaseGUID LimitPeriod
        {
            get { return ComboHelper.GetSelectedKey<BLBaseGUID>(limitPeriodsComboBoxEdit); }
            set { ComboHelper.SelectItemByKey(value, limitPeriodsComboBoxEdit); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean EnableExchangeChecked
        {
            get { return enableExchangeCheckEdit.Checked; }
            set { enableExchangeCheckEdit.Checked = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LimitChecked
        {
            get { return limitCheckEdit.Checked; }
            set { limitCheckEdit.Checked = value; }
        }

        public void EnableExchange(bool enabled)
        {
            // The enable check box is outside this panel, so it stays usable while the limit and
            // rates controls are greyed out.
            ratesSetPanelControl.Enabled = enabled;
        }

        public void EnableLimit(bool enabled)
        {
            limitPanelControl.Enabled = enabled;
        }

        public void AddLimitPeriods(IDictionary<BLBaseGUID, String> limitPeriods)
        {
            // The null is cast so the helper's key type is inferred as BLBaseGUID.
            ComboHelper.AddComboDictionaryItems(limitPeriods, (BLBaseGUID)null, limitPeriodsComboBoxEdit);
        }

        private void enableExchangeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // These four handlers need a registered presenter. They also fire when the presenter
            // itself sets the editors while loading a set.
            presenter.EnableExchange();
        }

        private void limitCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            presenter.EnableLimit();
        }

        private void limitTextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            presenter.ChangeLimit();
        }

        private void limitPeriodsComboBoxEdit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            presenter.ChangeLimitPeriodType();
        }

        void textEdit_Validated(object sender, System.EventArgs e)
        {
            // Shared by the limit box and the period combo, so it validates only the control that
            // raised Validated.
            dxValidationProvider.Validate((System.Windows.Forms.Control)sender);
        }

        public bool ValidateControls()
        {
            // Runs every rule registered in the constructor and returns false if any control
            // fails.
            return dxValidationProvider.Validate();
        }
    }
}
