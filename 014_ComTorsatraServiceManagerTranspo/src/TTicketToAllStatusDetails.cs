namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Canceled tournament details with ticket to other tournament
    /// </summary>
    public class TTicketToAllStatusDetails : TBaseCanceledTournamentStatusDetails
    {
        /// <summary>
        ///    GUID of a tournament to which tickets will be given
        /// </summary>
        public TGuid tournamentId;
        /// <summary>
        ///    GUID of the target tournament type
        /// </summary>
        public TGuid tournamentType;
    }
}
