using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class BLPlayerCashoutTaxInfo
    {
        public BLPlayerCashoutTaxInfo(TPlayerCashoutTaxInfo transport, IServer server)
        {
            // Both benefit amounts use the same conversion as the other money values in these
            // cashout classes.
            CurrentDepositBenefit = TLConverter.GetMoney(transport.currentDepositBenefit, false);
            CurrentYearBenefit = TLConverter.GetMoney(transport.currentYearBenefit, false);
            TaxEnabled = transport.taxEnabled;
            // TaxPercent holds a percent, so 15 means 15 percent, not 0.15.
            TaxPercent = TLConverter.GetDecimal(transport.taxPercent);
        }
        /// <summary>
        /// Applied bonus since deposit
        /// </summary>
        public Money CurrentDepositBenefit { get; }

        /// <summary>
        /// Applied bonus since beginning of  year
        /// </summary>
        public Money CurrentYearBenefit { get; }

        /// <summary>
        /// Turned on\off tax
        /// </summary>
        public bool TaxEnabled { get; }

        /// <summary>
        /// Current value of a tax in percent
        /// </summary>
        public decimal TaxPercent { get; }
    }
}
