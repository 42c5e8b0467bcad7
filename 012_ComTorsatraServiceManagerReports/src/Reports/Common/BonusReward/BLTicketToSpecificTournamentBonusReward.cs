/*
 * Ticket to one particular tournament, counted as one Ticket unit. The transport's tournament
 * caption is wrapped in TournamentCaptionData for this server, so the formatter and view model can
 * show its id, name and start date.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLTicketToSpecificTournamentBonusReward : BLBonusReward
    {
        public BLTicketToSpecificTournamentBonusReward(TTicketToSpecificTournamentBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.Ticket, server)
        {
            Caption = new TournamentCaptionData(transport.tournamentCaption, server);
        }

        public TournamentCaptionData Caption { get; }
    }
}
