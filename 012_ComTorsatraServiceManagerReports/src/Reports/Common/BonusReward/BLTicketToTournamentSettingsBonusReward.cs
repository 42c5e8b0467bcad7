/*
 * Ticket reward tied to tournament settings rather than a single tournament, counted under the
 * same Ticket type as specific-tournament tickets. The settings caption is wrapped in
 * TournamentSettingsCaptionData for this server and later supplies its id and name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLTicketToTournamentSettingsBonusReward : BLBonusReward
    {
        public BLTicketToTournamentSettingsBonusReward(TTicketToTournamentSettingsBonusReward transport, IServer server)
            :
            base(transport, SummableValueType.Ticket, server)
        {
            Caption = new TournamentSettingsCaptionData(transport.tournamentSettingsCaption, server);
        }

        public TournamentSettingsCaptionData Caption { get; }
    }
}
