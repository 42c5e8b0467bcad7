namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Chinese poker points structure
    /// </summary>
    public class TChinesePokerPointsStructure : TIdentifiableTransportObject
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
        ///    Points for win, lose or foul
        /// </summary>
        public TDecimal[] points;
    }
}
