namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Payout percents row
    /// </summary>
    public class TPayoutPercentsRow : TBaseTransportObject
    {
        /// <summary>
        ///    Percents
        /// </summary>
        public TDecimal[] percents;
    }
}
