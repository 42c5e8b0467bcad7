using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    /// <summary>
    /// Type of ticket
    /// </summary>
    internal enum TicketType
    {
        /// <summary>
        /// The tournament open after the ticket used
        /// </summary>
        [EnumDescription("TournamentTicketType_1")]
        TicketToSetting,
        /// <summary>
        /// The tournament open instantly for the winner
        /// </summary>
        [EnumDescription("TournamentTicketType_2")]
        TicketToTournament
    }

    /// <summary>
    /// Status of ticket
    /// </summary>
    internal enum TicketStatus
    {
        /// <summary>
        /// The ticket is active and may be used
        /// </summary>
        [EnumDescription("TournamentTicketStatus_3")]
        Active,
        /// <summary>
        /// The ticket was deleted by operator
        /// </summary>
        [EnumDescription("TournamentTicketStatus_2")]
        Deleted,
        /// <summary>
        /// The ticket is inactive. Not an actual usage
        /// </summary>
        [EnumDescription("TournamentTicketStatus_4")]
        Inactive,
        /// <summary>
        /// The ticket is used
        /// </summary>
        [EnumDescription("TournamentTicketStatus_5")]
        Utilized,
        /// <summary>
        /// The ticket was exchanged
        /// </summary>
        [EnumDescription("TournamentTicketStatus_6")]
        Exchanged,
        /// <summary>
        /// The ticket is expired. No tournaments to enter
        /// </summary>
        [EnumDescription("TournamentTicketStatus_7")]
        Expired
    }
}
