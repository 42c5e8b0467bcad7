/*
 * Settings logic for regular poker tournaments, whose EditSchedule opens the editor with general
 * settings locked.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    internal class PokerRegularTournamentSettingActionLogic : PokerTournamentSettingActionLogic
    {
        public PokerRegularTournamentSettingActionLogic(IServer server) : base(server)
        {
        }

        protected override TourneyTypes TourneyType
        {
            get { return TourneyTypes.Regular; }
        }

        public  void EditSchedule(TournamentType tournamentType, string tournamentSettingStatus, BLGUID tournamentSettingId)
        {
            // The read-only flag is set on the bean before Edit runs, so the editor starts with
            // general settings locked.
            bean.IsGeneralSettingsReadOnly = true;
			base.Edit(tournamentType, tournamentSettingStatus, tournamentSettingId);
        }
    }
}
