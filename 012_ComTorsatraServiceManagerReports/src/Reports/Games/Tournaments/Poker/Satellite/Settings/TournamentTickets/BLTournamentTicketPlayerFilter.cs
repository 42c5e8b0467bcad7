/*
 * Player-level variant of the ticket filter that inherits all criteria and GetTransport unchanged
 * and only overrides GetOrderProperties.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Runtime.Serialization;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    class BLTournamentTicketPlayerFilter : BLTournamentTicketFilter
    {
        protected BLTournamentTicketPlayerFilter(IServer server)
            : base(server)
        {
        }
        protected BLTournamentTicketPlayerFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
           
        }

        /// <summary>
        /// Lists seven properties, with InternalId first, and leaves out the dates, Face,
        /// PlayerLogin, Nickname and PlayerShortId from the base order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                {
                    "InternalId", 
                    "Wallets", "TargetTournamentName", "TicketSourceTypes", "SourceTournamentName", "PromoUsageGuid", "Status" };
        }

        protected BLTournamentTicketPlayerFilter(){}
    }
}
