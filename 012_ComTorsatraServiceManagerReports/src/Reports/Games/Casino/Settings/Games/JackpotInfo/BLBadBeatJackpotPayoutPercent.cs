/*
 * Wraps one payout tier, a minimum high stake and a percent to pay, as decimals that TLConverter
 * reads from and writes to the transport form. Both values can be changed after construction, and
 * CreateTransport reads the current values. Edits made through the properties are therefore what
 * gets sent.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BLBadBeatJackpotPayoutPercent : ITransportable<TBadBeatJackpotPayoutPercent>
    {
        private decimal minHighStake;

        private decimal percentToPay;

        public BLBadBeatJackpotPayoutPercent(decimal minHighStake, decimal percentToPay)
        {
            this.minHighStake = minHighStake;
            this.percentToPay = percentToPay;
        }

        public BLBadBeatJackpotPayoutPercent(TBadBeatJackpotPayoutPercent transport)
        {
            minHighStake = TLConverter.GetDecimal(transport.minHighStake);
            percentToPay = TLConverter.GetDecimal(transport.percentToPay);
        }

        public decimal MinHighStake { get => minHighStake; set => minHighStake = value; }

        public decimal PercentToPay { get => percentToPay; set => percentToPay = value; }

        /// <summary>
        /// Returns the same fixed text "Delete" for every tier, whatever its values.
        /// </summary>
        public string Delete => "Delete";

        /// <summary>
        /// Each call builds a new transport object from the values held at that moment.
        /// </summary>
        public TBadBeatJackpotPayoutPercent CreateTransport() => new TBadBeatJackpotPayoutPercent
        {
            percentToPay = TLConverter.PrepareDecimal(percentToPay)
           ,minHighStake = TLConverter.PrepareDecimal(minHighStake)
        };
    }
}
