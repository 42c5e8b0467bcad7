namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    MTT lobby list object
    /// </summary>
    public class TLivePokerTournament : TIdentifiableTransportObject
    {
        /// <summary>
        ///    TAbstractTournamentSettings
        /// </summary>
        public TAbstractTournamentSettings settings;
        /// <summary>
        ///    TAbstractTournamentHistory
        /// </summary>
        public TAbstractTournamentHistory tournament;
        /// <summary>
        ///    Flag tournamentVisible
        /// </summary>
        public bool? tournamentVisible;
    }
}
