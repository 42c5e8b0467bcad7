/*
 * Specializes the satellite tournament setting logic for sit-and-go tournaments. It supplies only
 * the SitAndGo tourney type and inherits create, edit, save and the blind-structure check from the
 * shared base.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    class PokerSatelliteSitNGoSettingActionLogic : PokerSatelliteTournamentSettingActionLogic
    {
        public PokerSatelliteSitNGoSettingActionLogic(
            PokerPayoutTableNavigationService payoutTableNavigationService, IServer server)
            : base(payoutTableNavigationService, server)
        {
        }

        protected override TourneyTypes TourneyType => TourneyTypes.SitAndGo;
    }
}
