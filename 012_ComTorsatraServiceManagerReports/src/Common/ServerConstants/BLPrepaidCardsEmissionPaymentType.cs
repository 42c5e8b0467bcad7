/*
 * Holds the cashDeposit and currentBalance emission-payment values of a
 * TPrepaidCardsEmissionPaymentType transport as BLBaseGUID instances in readonly fields. Each is
 * built with 0 as the first argument and read back through a matching get-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPrepaidCardsEmissionPaymentType
    {
        private readonly BLBaseGUID cashDeposit;
        private readonly BLBaseGUID currentBalance;

        public BLPrepaidCardsEmissionPaymentType(TPrepaidCardsEmissionPaymentType prepaidCardsEmissionPaymentType)
        {
            this.cashDeposit = new BLBaseGUID(0, prepaidCardsEmissionPaymentType.cashDeposit);
            this.currentBalance = new BLBaseGUID(0, prepaidCardsEmissionPaymentType.currentBalance);
        }

        public BLBaseGUID CashDeposit { get { return cashDeposit; } }
        public BLBaseGUID CurrentBalance { get { return currentBalance; } }
    }
}
