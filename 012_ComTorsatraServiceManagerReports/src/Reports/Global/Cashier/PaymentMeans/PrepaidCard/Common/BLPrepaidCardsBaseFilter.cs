/*
 * Gives prepaid-card filters the edit-mask validity data for card numbers and card series. It
 * takes that data from the session's prepaid card configuration and leaves every other mask key to
 * the base multi-token wallet filter.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using System.Runtime.Serialization;
using static Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Wallets.BLPrepaidCardsWallet;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common
{
    #region Overriding Base filter
    /// <summary>
    /// Abstract, so concrete prepaid card filters derive from it. The constructors only forward to
    /// the base filter, including the serialization constructor.
    /// </summary>
    internal abstract class BLPrepaidCardsBaseFilter : BLMultiCashTokensWalletFilter
    {
        protected BLPrepaidCardsBaseFilter() { }
        protected BLPrepaidCardsBaseFilter(IServer server)
            : base(server) { }
        protected BLPrepaidCardsBaseFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        public override ValidityData GetValidityData(EditMaskKeys key)
        {
            // The configuration is looked up again on every call, from the session cache entry for
            // this filter's Server.
            var prepaidCard = SessionDataCache.Instance[Server].PrepaidCardsConfig;
            // The card number and series keys come from BLPrepaidCardsWallet through the static
            // import. Any key not matched here falls through to the base filter.
            return key switch
            {
                CardNumberMaskKey => prepaidCard.CardsMaskData,
                CardSeriesMaskKey => prepaidCard.SeriesMaskData,
                _ => base.GetValidityData(key),
            };
        }
    }
    #endregion
}
