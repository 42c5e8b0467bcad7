namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Chinese poker points structure list item
    /// </summary>
    public class TChinesePokerPointsStructureListItem : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Editable flag
        /// </summary>
        public bool editable;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
    }
}
