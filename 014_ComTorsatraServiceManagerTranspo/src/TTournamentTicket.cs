using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament ticket
    /// </summary>
    public class TTournamentTicket : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Chips
        /// </summary>
        public TDecimal chips;
        /// <summary>
        ///    Tournament ticket creation date
        /// </summary>
        public DateTime? creationDate;
        /// <summary>
        ///    Tournament ticket expiration date
        /// </summary>
        public DateTime? expirationDate;
        /// <summary>
        ///    Flag 'overriddenChips'
        /// </summary>
        public bool overriddenChips;
        /// <summary>
        ///    GUID of the promo usage
        /// </summary>
        public TGuid promoUsageGuid;
        /// <summary>
        ///    Settings caption of a tournament The ticket will be applicable for
        /// </summary>
        public TTournamentSettingsCaptionData settingsCaption;
        /// <summary>
        ///    Triggering source caption that give the tournament ticket
        /// </summary>
        public string sourceCaption;
        /// <summary>
        ///    Tournament ticket status
        /// </summary>
        public TGuid status;
        /// <summary>
        ///    UTID of the ticket type
        /// </summary>
        public TGuid ticketType;
        /// <summary>
        ///    Caption of a tournament
        /// </summary>
        public TTournamentCaptionData tournamentCaption;
        /// <summary>
        ///    Status of a target tournament
        /// </summary>
        public TGuid tournamentStatus;
        /// <summary>
        ///    Ticket user
        /// </summary>
        public TUser user;
        /// <summary>
        ///    Tournament ticket utilization comment
        /// </summary>
        public string utilizationComment;
        /// <summary>
        ///    Tournament ticket utilization date
        /// </summary>
        public DateTime? utilizationDate;
    }
}
