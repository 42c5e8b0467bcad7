namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Args to register tournament player
    /// </summary>
    public class TRegisterTournamentPlayerArgs : TBaseTransportObject
    {
        /// <summary>
        ///     GUID ID of a player
        /// </summary>
        public TGuid playerId;
        /// <summary>
        ///     Registration type utid
        /// </summary>
        public TGuid registrationType;
        /// <summary>
        ///     Player tournament starting stack
        /// </summary>
        public TDecimal ticketStartingStack;
        /// <summary>
        ///     Tournament GUID of a player
        /// </summary>
        public TGuid tournamentId;
        /// <summary>
        ///     TournamentSettings GUID of a player
        /// </summary>
        public TGuid tournamentSettingsGuid;
    }
}
