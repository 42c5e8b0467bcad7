namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Deals making settings
    /// </summary>
    public class TDealMakingSettings : TBaseTransportObject
    {
        /// <summary>
        ///    Enable Prizes by places
        /// </summary>
        public bool byPlaces;
        /// <summary>
        ///    Enable Custom deal
        /// </summary>
        public bool custom;
        /// <summary>
        ///    Enable Equal deal
        /// </summary>
        public bool equal;
        /// <summary>
        ///    Enable Prizes ICM
        /// </summary>
        public bool icm;
        /// <summary>
        ///    Enable Left to 1st place
        /// </summary>
        public bool leftTo1stPlace;
        /// <summary>
        ///    Timeout of making common deal
        /// </summary>
        public int makeDealTimeoutMinutes;
        /// <summary>
        ///    Min proportion pool prize/buyin
        /// </summary>
        public TDecimal minPrizePoolBuyInRatio;
        /// <summary>
        ///    Timeout of proposed deal
        /// </summary>
        public int proposedDealTimeoutSeconds;
    }
}
