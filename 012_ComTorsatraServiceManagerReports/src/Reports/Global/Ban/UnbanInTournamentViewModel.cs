/*
 * Tournament version of the unban dialog. It replaces the table wording with tournament wording in
 * captions and calls the tournament unban service with the selected entities and the comment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class UnbanInTournamentViewModel : UnbanViewModel
    {
        public UnbanInTournamentViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos, BLBanInfo banInfo)
            : base(service, tableInfos, banInfo)
        {
            // Overrides the table defaults set by the base constructor, which has already run.
            Pretext = "in";

            EnvironmentType = "tournaments";
        }

        protected override WebDocPage GetHelpWebPage()
        {
            return WebDocPages.DOCS_URL_BAN_START;
        }

        protected override string GetAppendForSingleTable()
        {
            return PlayerLogin + " in " + EnvironmentName;
        }

        protected override string GetAppendForSingleUser()
        {
            return PlayerLogin + " in tournaments";
        }

        protected override Task<AsyncCallEventArgs> ExecuteActionTask()
        {
            return service.UnbanPlayerInTournament(entityIds, Comment);
        }
    }
}
