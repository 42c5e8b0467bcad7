/*
 * Prepares the dialog for issuing a new table ban from rows selected in the ban list. Rows are
 * grouped by player and entity, each group keeps its active ban or else the one GetLatestBan
 * picks, and the result is mapped to action data. That data and the first selected row's ban info
 * go to NewBanViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class IssueNewBanOnTableBansListAction : BanUnbanOnTableBansListAction
    {
        public override string GetCaption()
        {
            return "Issue new ban on table";
        }

        protected override string Permission => "Ban player";

        /// <summary>
        /// Returns true for every input, so a selection with no active ban still gets this far.
        /// </summary>
        protected override bool IsBanStatusesCorrect(IEnumerable<IDataForBunUnbanAction> bans, BLBaseGUID activeStatus)
        {
            return true;
        }

        protected override BaseBanViewModel GetViewModel(IEnumerable<IDataForBunUnbanAction> sessions, BanUnbanService service)
        {
            // The key is player plus entity, so two players on the same table stay as separate
            // entries.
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

            // The first selected row supplies the shared ban info; an empty selection makes First
            // throw.
            var banInfo = sessions.First().BanInfo;

            return new NewBanViewModel(service, data, banInfo);
        }
    }
}
