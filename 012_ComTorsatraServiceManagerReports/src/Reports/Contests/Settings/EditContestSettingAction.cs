/*
 * A single-selection action that opens the editor for a contest setting. It accepts a contest
 * settings report, a contest report or a contest participant report. From whichever it gets, it
 * takes the setting id, the contest type and the schedule period. It then hands these to
 * ContestSettingActionLogic together with the object's server and the controller's links manager.
 * Caption and permission use the same text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using System;
    using BizLogic;
    using ReportsBase;
    using Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
    using Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;

    internal class EditContestSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit contest setting";
        }

        protected override string Permission => "Edit contest setting";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            BLBaseGUID contestSettingId;
            ContestType contestType;
            ContestSchedulePeriod schedulePeriod;
            // The cases are tested from top to bottom and the first matching type wins.
            switch (selectedObject)
            {
                case ContestSettingsReport selectedContestReport:
                    // A settings report is the setting itself, so its own Guid is the id. The
                    // other two report types carry a separate ContestSettingId.
                    contestSettingId = selectedContestReport.Guid;
                    contestType = selectedContestReport.ContestType;
                    schedulePeriod = selectedContestReport.Schedule.Type;
                    break;

                case ContestReport selectedContestReport:
                    contestSettingId = selectedContestReport.ContestSettingId;
                    contestType = selectedContestReport.ContestType;
                    schedulePeriod = selectedContestReport.ScheduleType;
                    break;

                case ContestParticipantReportBase selectedContestParticipantReport:
                    contestSettingId = selectedContestParticipantReport.ContestSettingId;
                    contestType = selectedContestParticipantReport.ContestType;
                    schedulePeriod = selectedContestParticipantReport.ContestScheduleType;
                    break;

                default:
                    // A null selection matches no case and falls through to here, where GetType
                    // throws NullReferenceException instead of this exception.
                    throw new ArgumentOutOfRangeException(nameof(selectedObject), $"Unsupported type: {selectedObject.GetType()}");
            }

            // A new logic object is created for each execution and bound to the selected object's
            // server.
            var contestSettingLogic = new ContestSettingActionLogic(selectedObject.Server, controller.LinksManager);
            contestSettingLogic.Edit(contestSettingId, contestType, schedulePeriod);
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotImplementedException();
        }
    }
}
