/*
 * Opens the window that adds a player to the selected clan. Execute reads the clan's guid, name
 * and face from the IClanReport and turns the server's DYID_CLAN_MEMBER_ROLE dictionary into role
 * names. It then sets up a player search limited to active players. One Messenger is handed to
 * both the search view model and JoinPlayerViewModel, so selecting or clearing a player in the
 * search reaches the join form's validation.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal class JoinPlayerAction : ClanAction
    {
        protected override string Permission => "Join player to clan";

        public override string GetCaption()
        {
            return "Join player";
        }

        protected override void Execute(BLBase selectedObject)
        {
            var clanReport = (IClanReport)selectedObject;
            var server = clanReport.Server;
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            ServerDictionaries dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            // Produces the map from ClanMemberRole to display name that is stored in RoleNames,
            // built with the server's role constants.
            var enumConverter = new ClanMemberRoleEnumConverter(constants.ClanMemberRoles);
            var converted = enumConverter.ConvertDictionary(dictionaries.GetDictionary("DYID_CLAN_MEMBER_ROLE"));
            var data = new JoinPlayerData
            {
                ClanId = clanReport.Guid,
                ClanName = clanReport.ClanName,
                RoleNames = converted
            };
            // Limits the search to users of the player type whose status is active.
            BLUserTypeAndStatuses userFilter = new BLUserTypeAndStatuses(
                constants.UserTypes.Player, new[] { constants.PlayerStatus.Active });
            // The search is scoped with the clan's guid and face, taken from the same report.
            FindUserService findService = new FindUserService(
                new[] {userFilter}, clanReport.Guid, clanReport.Face, server);
            // This same instance must reach both view models, because JoinPlayerViewModel
            // registers on it for the found-item selected and cleared messages.
            var messenger = new Messenger();
            var findPlayerViewModel = new FindPlayerViewModel(findService, new SessionContext(server), messenger);
            var service = new ClanService(server);

            var viewModel = new JoinPlayerViewModel(data, findPlayerViewModel, service, messenger);
            var window = new JoinPlayerWindow(viewModel);
            window.Show();
        }
    }

    /// <summary>
    /// Carries the values for the join form. As a struct, it is copied into JoinPlayerViewModel's
    /// readonly field.
    /// </summary>
    internal struct JoinPlayerData
    {
        public BLBaseGUID ClanId { get; set; }
        public string ClanName { get; set; }
        public IReadOnlyDictionary<ClanMemberRole, string> RoleNames { get; set; }
    }
}
