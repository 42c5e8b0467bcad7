namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Payout structure list item
    /// </summary>
    public class TPayoutStructureListItem : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Editable flag
        /// </summary>
        public bool editable;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
        /// <summary>
        ///    Structure type guid
        /// </summary>
        public TGuid structureType;
    }
}
