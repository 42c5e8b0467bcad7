/*
 * A grid action for one selected contest participant row that opens the add-participant window for
 * that row's contest. It is enabled only when the shared contest status and type rule in the base
 * class passes.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    internal class AddContestParticipantAction : ContestParticipantAction
    {
        public override string GetCaption()
        {
            return "Add participant";
        }

        protected override string Permission => "Add contest participant";

        /// <summary>
        /// Casts the selection to the participant report, so it assumes the selected object is a
        /// ContestParticipantReportBase. It then passes that row's contest status and type to the
        /// static base-class rule.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var report = (ContestParticipantReportBase) selectedObject;
            return CheckState(report.ContestStatus, report.ContestType);
        }

        /// <summary>
        /// Uses the contest of the selected row, not the row itself, so the new participant goes
        /// into the same contest.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var report = (ContestParticipantReportBase) selectedObject;
            Execute(report.ContestId, report.ContestName, report.Server);
        }

        /// <summary>
        /// The first argument receives the report's ContestId, whatever the parameter name says.
        /// </summary>
        protected static void Execute(BLBaseGUID contestParticipantId, string contestName, IServer server)
        {
            new AddContestParticipantActionLogic(server).AddParticipant(contestParticipantId, contestName);
        }
    }
}
