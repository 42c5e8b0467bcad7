/*
 * Prepares the dialog for issuing a new tournament ban from rows selected in the ban list. Rows
 * are grouped by player and entity, and each group is reduced to its active ban, or to the ban
 * GetLatestBan picks when none is active. The reduced rows are mapped to plain action data and
 * passed, with the first selected row's ban info, to NewBanInTournamentViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class IssueNewBanInTournamentBansListAction : BanUnbanInTournamentBansListAction
    {
        public override string GetCaption()
        {
            return "Issue new ban in tournament";
        }

        protected override string Permission => "Ban player";

        /// <summary>
        /// Returns true for every input, so no mix of ban statuses is rejected at this step.
        /// </summary>
        protected override bool IsBanStatusesCorrect(IEnumerable<IDataForBunUnbanAction> bans, BLBaseGUID activeStatus)
        {
            return true;
        }

        protected override BaseBanViewModel GetViewModel(IEnumerable<IDataForBunUnbanAction> sessions, BanUnbanService service)
        {
            // If one player and entity has two rows, one active and one expired, only the active
            // row is kept, so the dialog lists each pair once.
            var data = sessions
                .GroupBy(session => new { session.PlayerId, session.EntityId })
                .Select(group => group.FirstOrDefault(ban => ban.BanInfo.Status.Equals(service.ActiveBanStatus)) ?? GetLatestBan(group))
                .ToList()
                .Select(ban => new DataForBanUnbanAction
                {
                    EntityId = ban.BanInfo.Id,
                    PlayerId = ban.PlayerId,
                    EnvironmentName = ban.EnvironmentName,
                    PlayerLogin = ban.PlayerLogin
                })
                .ToList();

            // Taken from the raw selection, not the grouped data; First throws
            // InvalidOperationException when nothing is selected.
            var banInfo = sessions.First().BanInfo;

            return new NewBanInTournamentViewModel(service, data, true, banInfo);
        }
    }
}
