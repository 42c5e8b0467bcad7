using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Wallets
{
    /// <summary>
    /// The prepaid cards wallet: the edit masks its card numbers and card series are typed with.
    /// </summary>
    internal class BLPrepaidCardsWallet
    {
        public const EditMaskKeys CardNumberMaskKey = EditMaskKeys.FilterPrepaidCardNumber;
        public const EditMaskKeys CardSeriesMaskKey = EditMaskKeys.FilterPrepaidCardSeries;
    }
}
