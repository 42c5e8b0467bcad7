/*
 * Holds a slot machine filter, made of a machine name and a coin value range, and converts it to
 * and from a one-element TSlotMachineFilter array. Decimal values pass through TLConverter in both
 * directions.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class BLSlotMachineFilter : ITransportableArray<TSlotMachineFilter>, ICloneable<BLSlotMachineFilter>
    {
        #region [ constants ] ----------------------------------------
        /// <summary>
        /// Upper bound of the coin range for a new filter. The lower bound stays 0 and the name
        /// stays null.
        /// </summary>
        private static readonly decimal DEFAULT_COIN_VALUE_TO = 1m;
        #endregion
        #region [ private members ] ----------------------------------
        private string mashineName;
        private decimal coinValueFrom;
        private decimal coinValueTo;
        #endregion

        public BLSlotMachineFilter()
        {
            coinValueTo = DEFAULT_COIN_VALUE_TO;
        }

        public BLSlotMachineFilter(TSlotMachineFilter transport)
        {
            // Transport decimals are read with TLConverter.GetDecimal, the counterpart of the
            // PrepareDecimal calls in CreateTransport.
            coinValueFrom = TLConverter.GetDecimal(transport.coinValueFrom);
            coinValueTo = TLConverter.GetDecimal(transport.coinValueTo);
            mashineName = transport.name;
        }

        #region [ pablic interfaces ] --------------------------------
        public decimal CoinValueFrom
        {
            get { return coinValueFrom; }
            set { coinValueFrom = value; }
        }

        public decimal CoinValueTo
        {
            get { return coinValueTo; }
            set { coinValueTo = value; }
        }

        public string MashineName
        {
            get { return mashineName; }
            set { mashineName = value; }
        }
        #endregion

        /// <summary>
        /// Returns an array of exactly one element, matching what the constructor reads back.
        /// </summary>
        public TSlotMachineFilter[] CreateTransport()
        {
            TSlotMachineFilter transport = new TSlotMachineFilter
            {
                coinValueFrom = TLConverter.PrepareDecimal(coinValueFrom),
                coinValueTo = TLConverter.PrepareDecimal(coinValueTo),
                name = mashineName
            };

            return new[] { transport };
        }

        public BLSlotMachineFilter Clone()
        {
            // The defaults from the parameterless constructor are replaced by the copied values,
            // so the clone matches this instance.
            return new BLSlotMachineFilter
            {
                mashineName = mashineName,
                coinValueFrom = coinValueFrom,
                coinValueTo = CoinValueTo
            };
        }
    }
}
