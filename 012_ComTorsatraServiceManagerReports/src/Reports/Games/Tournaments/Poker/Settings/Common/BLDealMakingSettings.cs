/*
 * Holds a tournament's deal-making options and maps them to and from TDealMakingSettings. A null
 * transport stands for disabled deal making. The default constructor yields disabled settings with
 * preset values, the transport constructor always marks the settings enabled, and CreateTransport
 * returns null whenever Enabled is false.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    class BLDealMakingSettings : ITransportable<TDealMakingSettings>
    {
        public BLDealMakingSettings()
        {
            // Defaults for new settings: deal making off, ICM on, 30 minutes to make a deal and 30
            // seconds for a proposed deal.
            Enabled = false;
            Icm = true;
            MakeDealTimeoutMinutes = 30;
            ProposedDealTimeoutSeconds = 30;
        }

        /// <summary>
        /// The transport is dereferenced at once, so callers must handle a null transport before
        /// calling this constructor.
        /// </summary>
        public BLDealMakingSettings(TDealMakingSettings transport)
        {
            // Enabled is true whenever a transport exists.
            Enabled = true;
            ByPlaces = transport.byPlaces;
            Custom = transport.custom;
            Equal = transport.equal;
            Icm = transport.icm;
            LeftTo1StPlace = transport.leftTo1stPlace;
            MakeDealTimeoutMinutes = transport.makeDealTimeoutMinutes;
            ProposedDealTimeoutSeconds = transport.proposedDealTimeoutSeconds;
            // The ratio arrives in transport form and is converted to decimal; CreateTransport
            // prepares it back the same way.
            MinPrizePoolBuyInRatio = TLConverter.GetDecimal(transport.minPrizePoolBuyInRatio);
        }

        public bool Enabled { get; set; }

        public bool ByPlaces { get; set; }
        public bool Custom { get; set; }
        public bool Equal { get; set; }
        public bool Icm { get; set; }
        public bool LeftTo1StPlace { get; set; }
        public int MakeDealTimeoutMinutes { get; set; }
        public int ProposedDealTimeoutSeconds { get; set; }
        public decimal MinPrizePoolBuyInRatio { get; set; }

        public TDealMakingSettings CreateTransport()
        {
            // Only enabled settings are sent; e.g. Enabled false with Icm true still produces
            // null, so locally held values are not transmitted.
            if (Enabled)
            {
                return new TDealMakingSettings
                {
                    byPlaces = ByPlaces,
                    custom = Custom,
                    equal = Equal,
                    icm = Icm,
                    leftTo1stPlace = LeftTo1StPlace,
                    makeDealTimeoutMinutes = MakeDealTimeoutMinutes,
                    proposedDealTimeoutSeconds = ProposedDealTimeoutSeconds,
                    minPrizePoolBuyInRatio = TLConverter.PrepareDecimal(MinPrizePoolBuyInRatio)
                };
            }

            return null;
        }
    }
}
