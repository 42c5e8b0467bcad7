/*
 * Builds a paged filter for the hands of one tournament player, optionally narrowed by a hand or
 * match number.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    [Paging]
    class BLTournamentPlayerHandFilter : BLBaseFilter
    {
        private readonly BLBaseGUID tournamentGuid;
        private readonly BLBaseGUID tournamentPlayerGuid;

        /// <summary>
        /// Both GUIDs are fixed at construction; only the number pattern can change afterwards.
        /// </summary>
        public BLTournamentPlayerHandFilter(BLBaseGUID tournamentGuid, BLBaseGUID tournamentPlayerGuid,
            IServer server) : base(server)
        {
            this.tournamentGuid = tournamentGuid;
            this.tournamentPlayerGuid = tournamentPlayerGuid;
        }

        public long? HandOrMatchNumberPattern { get; set; }

        /// <summary>
        /// Builds the transport from the prepared GUIDs and the pattern, then passes it through the
        /// base class's InitBaseFilter. A null pattern is sent as null.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TTournamentPlayerHandFilter
            {
                tournamentGuid = TLConverter.PrepareGuid(tournamentGuid),
                tournamentPlayerGuid = TLConverter.PrepareGuid(tournamentPlayerGuid),
                handOrMatchNumberPattern = HandOrMatchNumberPattern
            };

            return InitBaseFilter(filter);
        }
    }
}
