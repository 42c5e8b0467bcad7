namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    TournamentSettingsShortInfo
    /// </summary>
    public class TTournamentSettingsShortInfo : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Caption
        /// </summary>
        public TTournamentSettingsCaptionData caption;
        /// <summary>
        ///    Tournamnet schedule
        /// </summary>
        public TBaseSchedule schedule;
        /// <summary>
        ///    Starting stack
        /// </summary>
        public TDecimal startingStack;
        /// <summary>
        ///    Status
        /// </summary>
        public TGuid status;
    }
}
