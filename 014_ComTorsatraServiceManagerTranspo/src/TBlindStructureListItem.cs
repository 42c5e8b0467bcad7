namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Blind structure list item
    /// </summary>
    public class TBlindStructureListItem : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Editable flag
        /// </summary>
        public bool editable;
        /// <summary>
        ///    Has zero ante level flag
        /// </summary>
        public bool hasZeroAnteLevel;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
    }
}
