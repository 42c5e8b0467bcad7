/*
 * Edits the rate for a tournament buy-in set: one comp-points amount against one money amount,
 * with a wallet label. Edits are forwarded to the TournamentBuyInCPExchangeRatesPresenter
 * registered through SetPresnter, which then reads CompPoints and Money.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates
{
    internal partial class TournamentBuyInCPExchangeRatesControl : DevExpress.XtraEditors.XtraUserControl
    {
        private TournamentBuyInCPExchangeRatesPresenter presenter;

        public TournamentBuyInCPExchangeRatesControl()
        {
            InitializeComponent();
            // Comp points use the integer mask and money the currency mask, but both are read and
            // written as decimal.
            DevExpressControlHelper.SetTextEditMask(compPointsTextEdit, LocalValidityMasks.Integer9);
            DevExpressControlHelper.SetTextEditMask(moneyTextEdit, LocalValidityMasks.Currency);
        }

        public void SetPresnter(TournamentBuyInCPExchangeRatesPresenter presenter)
        {
            this.presenter = presenter;
        }

        public decimal CompPoints
        {
            // A null edit value converts to 0.
            get { return Convert.ToDecimal(compPointsTextEdit.EditValue); }
            set { compPointsTextEdit.EditValue = value; }
        }

        public decimal Money
        {
            get { return Convert.ToDecimal(moneyTextEdit.EditValue); }
            set { moneyTextEdit.EditValue = value; }
        }

        public void SetWallet(string wallet)
        {
            // Shows the wallet code as given, without the "per" format that the set control
            // applies.
            walletLabelControl.Text = wallet;
        }

        private void compPointsTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Also fires when the presenter writes the value, so loading a rate calls back into
            // the presenter.
            presenter.SetCompoints();
        }

        private void moneyTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            presenter.SetMoney();
        }
    }
}
