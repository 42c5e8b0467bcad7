/*
 * Carries a tournament ID, a set of its table IDs and the text for a tournament chat message, and
 * turns them into the transport argument. The constructor stores the references it is given, so
 * the tables collection is only read when CreateTransport runs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class BLSendMessageToChatOfTournamentArgs : ITransportable<TSendMessageToChatOfTournamentArgs>
    {
        private readonly BLBaseGUID tournament;
        private readonly ICollection<BLBaseGUID> tables;
        private readonly string message;

        public BLSendMessageToChatOfTournamentArgs(BLBaseGUID tournament, ICollection<BLBaseGUID> tables, string message)
        {
            this.tournament = tournament;
            this.tables = tables;
            this.message = message;
        }

        public TSendMessageToChatOfTournamentArgs CreateTransport()
        {
            return new TSendMessageToChatOfTournamentArgs
            {
                tournament = TLConverter.PrepareGuid(tournament),
                tables = TLConverter.PrepareGUIDArray(tables),
                message = message
            };
        }
    }
}
