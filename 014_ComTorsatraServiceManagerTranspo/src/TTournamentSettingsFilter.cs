namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament settings filter
    /// </summary>
    public class TTournamentSettingsFilter : TAbstractTournamentFilter
    {
        /// <summary>
        ///    Tournament settings statuses
        /// </summary>
        public TGuid[] status;
        /// <summary>
        ///    Tournament tags
        /// </summary>
        public string[] tags;
    }
}
