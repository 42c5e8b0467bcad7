/*
 * Prepares the tournament unban dialog from selected ban-list rows. Only rows whose ban is active
 * are kept; they are mapped to action data and passed, with the first kept row's ban info, to
 * UnbanInTournamentViewModel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class UnbanInTournamentBansListAction : BanUnbanInTournamentBansListAction
    {
        public override string GetCaption()
        {
            return "Unban in tournament";
        }

        protected override string Permission => "Ban player";

        protected override BaseBanViewModel GetViewModel(IEnumerable<IDataForBunUnbanAction> sessions, BanUnbanService service)
        {
            // The null check comes first, so rows without ban info are dropped before Status is
            // read. Example: rows that are active, expired and without a ban yield one row.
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

            // Comes from the filtered rows, so the ban info belongs to an active ban; First throws
            // if no selected row was active.
            var banInfo = activeSessions.First().BanInfo;

            return new UnbanInTournamentViewModel(service, data, banInfo);
        }
    }
}
