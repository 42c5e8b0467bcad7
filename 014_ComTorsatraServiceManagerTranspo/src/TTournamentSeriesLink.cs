namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament series link
    /// </summary>
    public class TTournamentSeriesLink : TBaseTransportObject
    {
        /// <summary>
        ///    GUID of source settings
        /// </summary>
        public TGuid fromSettingsId;
        /// <summary>
        ///    Number of settings in tournament series
        /// </summary>
        public int fromSettingsNumber;
        /// <summary>
        ///    Prize slot
        /// </summary>
        public TGuid slot;
        /// <summary>
        ///    GUID of target settings
        /// </summary>
        public TGuid toSettingsId;
        /// <summary>
        ///    Number of settings in tournament series
        /// </summary>
        public int toSettingsNumber;
    }
}
