namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Disable tournament args
    /// </summary>
    public class TDisableTournamentArgs : TBaseTransportObject
    {
        /// <summary>
        ///    Mark running tournaments as 'Canceled'
        /// </summary>
        public bool closeTournaments;
        /// <summary>
        ///    GUIDs of TournamentSettings
        /// </summary>
        public TGuid[] tournamentSettingsGuids;
    }
}
