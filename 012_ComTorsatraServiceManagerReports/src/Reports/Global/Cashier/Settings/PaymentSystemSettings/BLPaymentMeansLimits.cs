/*
 * Holds a payment system's limits on player payment means, copying the three values from a
 * transport object and back again without any checks.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    public class BLPaymentMeansLimits : ITransportable<TPaymentMeansLimits>
    {
        /// <summary>
        /// Leaves the limit at zero and both forbid flags false.
        /// </summary>
        public BLPaymentMeansLimits()
        {
        }

        public BLPaymentMeansLimits(TPaymentMeansLimits limits)
        {
            ForbidDuplicatedPaymentMeans = limits.forbidDuplicatedPaymentMeans;
            MaxPaymentMeansPerPlayer = limits.maxPaymentMeansPerPlayer;
            ForbidToModifyPaymentMeans = limits.forbidToModifyPaymentMeans;
        }

        public long MaxPaymentMeansPerPlayer { get; set; }

        public bool ForbidDuplicatedPaymentMeans { get; set; }

        public bool ForbidToModifyPaymentMeans { get; set; }

        /// <summary>
        /// Builds a fresh transport object on each call, so later changes to it do not reach this
        /// instance.
        /// </summary>
        public TPaymentMeansLimits CreateTransport() =>
            new TPaymentMeansLimits
            {
                forbidDuplicatedPaymentMeans = ForbidDuplicatedPaymentMeans,
                maxPaymentMeansPerPlayer = MaxPaymentMeansPerPlayer,
                forbidToModifyPaymentMeans = ForbidToModifyPaymentMeans
            };
    }
}
