namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Base view for payout structures
    /// </summary>
    public class TPayoutStructure : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Payout structure name
        /// </summary>
        public string name;
        /// <summary>
        ///    Structure type guid
        /// </summary>
        public TGuid structureType;
    }
}
