namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Fixed payout structure
    /// </summary>
    public class TFixedPayoutStructure : TPayoutStructure
    {
        /// <summary>
        ///    Buyins
        /// </summary>
        public int[] buyins;
        /// <summary>
        ///    Cashes
        /// </summary>
        public TDecimal[] cashes;
        /// <summary>
        ///    Places count
        /// </summary>
        public int places;
        /// <summary>
        ///    List of ticket types
        /// </summary>
        public TGuid[] ticketTypes;
    }
}
