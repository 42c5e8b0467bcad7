/*
 * Prepares the table unban dialog from selected ban-list rows. Rows with a null or inactive ban
 * are dropped, and the rest are mapped to action data and passed, with the first remaining row's
 * ban info, to UnbanViewModel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class UnbanOnTableBansListAction : BanUnbanOnTableBansListAction
    {
        public override string GetCaption()
        {
            return "Unban player on table";
        }

        protected override string Permission => "Ban player";

        protected override BaseBanViewModel GetViewModel(IEnumerable<IDataForBunUnbanAction> sessions, BanUnbanService service)
        {
            // Checking BanInfo for null before Status keeps rows without a ban from throwing; only
            // active bans can be lifted.
            var activeSessions = sessions
                .Where(session => session.BanInfo != null && session.BanInfo.Status.Equals(service.ActiveBanStatus))
                .ToList();

            var data = activeSessions
                .Select(session => new DataForBanUnbanAction
                {
                    EntityId = session.BanInfo.Id,
                    PlayerId = session.PlayerId,
                    EnvironmentName = session.EnvironmentName,
                    PlayerLogin = session.PlayerLogin
                })
                .ToList();

            // Read from the filtered list, so when every selected row is inactive, First throws.
            var banInfo = activeSessions.First().BanInfo;

            return new UnbanViewModel(service, data, banInfo);
        }
    }
}
