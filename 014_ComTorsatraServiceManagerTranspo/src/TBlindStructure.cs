namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Blind structure
    /// </summary>
    public class TBlindStructure : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Levels
        /// </summary>
        public TPokerBlindStructure[] levels;
        /// <summary>
        ///    Blind structure name
        /// </summary>
        public string name;
    }
}
